/// <summary>
/// How a target moves: Static, Moving or Flying.
/// </summary>
public enum TargetBehavior
{
    Static,
    Moving,
    Flying
}
