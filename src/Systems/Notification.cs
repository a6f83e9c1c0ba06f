namespace Systems
{
	/// <summary>
	/// A local notification as INotificationService schedules it; the game's implementation fills it.
	/// </summary>
	public class Notification
	{
	}
}
