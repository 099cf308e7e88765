/// <summary>
/// Holds a target and measures speed exactly as WaypointProgressTracker does.
/// </summary>
public class WaypointProgressTrackerBanger : WaypointProgressTracker {}
