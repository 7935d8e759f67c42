/// <summary>
/// The wheel spinner of the second kind of vehicle: the same as tyrerotate.
/// </summary>
public class tyrerotate1 : tyrerotate {
}
