/*
 * Schedules one local notification when this component starts: Start fills a NotificationParams
 * with a random id, a six-hour delay, title, message, ticker, sound, vibration, light and icon
 * settings, and passes it to NotificationManager.SendCustom.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class Notif : MonoBehaviour {

        public Notif()
        {

        }
        private void Start()
        {
            NotificationParams np = new NotificationParams
            {
                Id = UnityEngine.Random.Range(0, int.MaxValue),
                Delay = TimeSpan.FromHours(6),
                Title = "Let's Cook!",
                Message = "Everyone Loves Pizza",
                Ticker = "Pizza Lover",
                Sound = true,
                Vibrate = true,
                Light = true,
                SmallIcon = NotificationIcon.Message,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon"
            };

            NotificationManager.SendCustom(np);
        }
    }
}
