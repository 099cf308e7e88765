/// <summary>
/// Counts speed and distance exactly as AIcar does, adding nothing.
/// </summary>
public class PlayerCarBanger : AIcar {}
