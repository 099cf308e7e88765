/// <summary>
/// The player's lap counter; it counts exactly as LapCounterAI does.
/// </summary>
public class LapCounter : LapCounterAI {}
