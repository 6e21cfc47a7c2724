// Stand-in for the Android device under Unity's Java bridge (AndroidJavaClass, AndroidJavaObject):
// the Intent and the current activity that Share.shareText calls, with the Android SDK's constants.
// Starting an activity is one console line with the intent's action, type and extras.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static readonly Dictionary<string, object> statics = new Dictionary<string, object>
        {
            ["android.content.Intent.ACTION_SEND"] = "android.intent.action.SEND",
            ["android.content.Intent.EXTRA_SUBJECT"] = "android.intent.extra.SUBJECT",
            ["android.content.Intent.EXTRA_TEXT"] = "android.intent.extra.TEXT",
            ["com.unity3d.player.UnityPlayer.currentActivity"] = new AndroidJavaObject("android.app.Activity"),
        };

        readonly string className;
        string action, type;
        readonly List<string> extras = new List<string>();

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)statics[className + "." + fieldName];

        // The Intent's setters return the Intent itself.
        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "setAction": action = (string)args[0]; break;
                case "setType": type = (string)args[0]; break;
                case "putExtra": extras.Add(args[0] + "=" + args[1]); break;
                default: throw new NotSupportedException(className + "." + methodName);
            }
            return (ReturnType)(object)this;
        }

        // The activity's startActivity, the one call without a result.
        public void Call(string methodName, params object[] args)
        {
            var intent = (AndroidJavaObject)args[0];
            Console.WriteLine($"intent {intent.action} {intent.type} {string.Join(" ", intent.extras)}");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
