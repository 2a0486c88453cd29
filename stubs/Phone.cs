// Stand-in for the phone's side of the game: the Android activity that the scripts reach through
// AndroidJavaClass/AndroidJavaObject, which shows ads, sells through Google Play billing and closes
// the game. Neither ads nor billing run here: an ad is a printed line and billing answers unpaid.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal AndroidJavaObject() { }
        public void Call(string methodName, params object[] args) => Android.PhoneActivity.Current.Call(methodName, args);
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaClass(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            if (className != "com.unity3d.player.UnityPlayer" || fieldName != "currentActivity")
                throw new InvalidOperationException("no static field " + className + "." + fieldName);
            return (T)(object)new AndroidJavaObject();
        }
    }
}

namespace UnityEngine.Android
{
    /// <summary>The activity. One replaceable object: only a test may put in one whose billing answers paid.</summary>
    public class PhoneActivity
    {
        public static PhoneActivity Current = new PhoneActivity();

        public void Call(string methodName, object[] args)
        {
            string message = args.Length > 0 ? args[0] as string : null;
            if (methodName == "ShowAd" && message == "Exit")
            {
                Engine.Print("phone: game closed");
                Engine.Closed = true;
            }
            else if (methodName == "ShowAd" || message == "ShowAd")
                Engine.Print("phone: ad shown" + (methodName == "ShowAd" ? " (" + message + ")" : string.Empty));
            else if (message == "Restore")
                Engine.Print("phone: billing restores nothing");
            else if (message != null && message.StartsWith("Kupljen "))
                Engine.Print("phone: purchase acknowledged: " + message.Substring(8));
            else if (message == "RemoveAds" || message == "ForestTheme" || message == "JungleTheme" || message == "SeaTheme" || message == "BuyAll")
                Buy(message);
            else
                Engine.Print("phone: unknown call " + methodName + " " + message);
        }

        protected virtual void Buy(string product) => Engine.Print("phone: billing answers unpaid for " + product + ", nothing bought");

        /// <summary>As the phone's UnitySendMessage: calls the method on the active object of that name.</summary>
        protected static void UnitySendMessage(string objectName, string methodName, string message) =>
            Engine.FindActive(objectName)?.SendMessage(methodName, message);
    }
}
