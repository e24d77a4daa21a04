// Stand-in for the Android player's Java class com.unity3d.player.UnityPlayer: its activity, and the message
// the Java side sends to a scene object.
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static object currentActivity = new object();

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            GameObject target = GameObject.Find(objectName);
            if (target)
                target.SendMessage(methodName, message);
        }
    }
}
