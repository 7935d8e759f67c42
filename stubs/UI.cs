// Stand-in for the Unity engine (UnityEngine.UI Text and Image, UnityEngine.AI NavMeshAgent; the project imports
// UnityEngine.SceneManagement and calls nothing in it): only the members this project calls. Not Unity itself.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }
}

namespace UnityEngine.AI
{
    // Moves straight toward its destination at speed, stopping at stoppingDistance; no navigation mesh.
    public class NavMeshAgent : Behaviour
    {
        public float stoppingDistance;
        public float speed = 3.5f;
        Vector3 destination;
        bool hasPath;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return hasPath = true;
        }

        internal override void Tick()
        {
            float distance = Vector3.Distance(transform.position, destination);
            if (hasPath && distance > stoppingDistance)
                transform.position = Vector3.MoveTowards(transform.position, destination, Math.Min(speed * Time.deltaTime, distance - stoppingDistance));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    class SceneManagementNamespace { } // keeps the namespace that HeroController imports; nothing in it is called
}
