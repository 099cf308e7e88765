/// <summary>
/// Measures speed and distance exactly as AIcar does, adding nothing.
/// </summary>
public class AIcarBanger : AIcar {}
