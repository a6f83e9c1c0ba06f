/*
 * Declares a delegate exposing a CanSave flag and a service that schedules one Notification or
 * cancels all.
 */
using UnityEngine;

namespace Systems
{
	public interface ISaveManagerDelegate
	{
		bool CanSave { get; }
	}

    public interface INotificationService
	{
		void ScheduleLocalNotification(Notification notification);
		void CancelAllNotifications();
	}
}
