namespace Assets.SimpleAndroidNotifications
{
	/// <summary>
	/// Enumeration for the notification smallIcon.
	/// </summary>
	public enum NotificationIcon
	{
		/// <summary>
		/// Values are implicit starting at Bell = 0; reordering changes the numbers of existing
		/// members.
		/// </summary>
		Bell,

		Clock,

		Event,

		Heart,

		Message,

		Star
	}
}
