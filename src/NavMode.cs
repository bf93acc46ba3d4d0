/// <summary>
/// Selects one of three navigation views: Third, Cockpit or None.
/// </summary>
public enum NavMode
{
    Third,
    Cockpit,
    None
}
