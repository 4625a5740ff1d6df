/// <summary>
/// The seconds left on the race clock, which CountDown keeps up to date for MissionComplete's time
/// bonus.
/// </summary>
public static class BombDisposeTimer
{
	public static float activationTime;
}
