// Stand-in for DOTween: HeroController imports the DG.Tweening namespace and calls nothing in it.
namespace DG.Tweening
{
    class DOTweenNamespace { } // keeps the namespace in the assembly
}
