/// <summary>
/// Adds nothing to AIcar; Program drives an AI car only while this is enabled.
/// </summary>
public class AIcarF1 : AIcar {}
