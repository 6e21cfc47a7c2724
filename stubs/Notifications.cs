// Stand-in for the device's notifications (the NotificationManager of the Simple Android
// Notifications plug-in, whose NotificationParams is in src/): scheduling one is a console line.
using System;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static int SendCustom(NotificationParams notificationParams)
        {
            var p = notificationParams;
            Console.WriteLine($"notification {p.Id} in {p.Delay}: {p.Title}: {p.Message}");
            return p.Id;
        }
    }
}
