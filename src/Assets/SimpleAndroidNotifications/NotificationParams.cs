using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	/// <summary>
	/// Class for passing notification params.
	/// </summary>
	public class NotificationParams
	{
		/// <summary>
		/// Identifier of the notification. Can be used for updating or canceling it.
		/// </summary>
		public int Id;

		/// <summary>
		/// How long should the user wait to show the notification after the method called.
		/// </summary>
		public TimeSpan Delay;

		/// <summary>
		/// Title in the status bar's notification drawer.
		/// </summary>
		public string Title;

		/// <summary>
		/// Message in the status bar's notification drawer.
		/// </summary>
		public string Message;

		/// <summary>
		/// Short message that appears in the status bar when the notification fires.
		/// </summary>
		public string Ticker;

		/// <summary>
		/// Small icon to be in the status bar.
		/// </summary>
		public NotificationIcon SmallIcon;

		/// <summary>
		/// Color of the small icon.
		/// </summary>
		public Color SmallIconColor;

		/// <summary>
		/// Large icon to be shown in the drawer.
		/// </summary>
		public string LargeIcon;

		/// <summary>
		/// Set the notification sound.
		/// </summary>
		public bool Sound = true;

		/// <summary>
		/// Set the notification vibration.
		/// </summary>
		public bool Vibrate = true;

		/// <summary>
		/// Set the notification blinking.
		/// </summary>
		public bool Light = true;
	}
}
