/// <summary>
/// The level-1 intro walker: the same as CharterScript.
/// </summary>
public class charterscript2 : CharterScript {
}
