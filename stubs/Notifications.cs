// Stand-in for the device's notifications (the NotificationManager of the Simple Android
// Notifications plug-in, whose NotificationParams is in src/): scheduling one is a console line.
using System;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static int SendCustom(NotificationParams notificationParams)
        {
            Console.WriteLine($"notification {notificationParams.Id} in {notificationParams.Delay}: "
                + $"{notificationParams.Title}: {notificationParams.Message}");
            return notificationParams.Id;
        }
    }
}
