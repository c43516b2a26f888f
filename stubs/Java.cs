// Stand-in for the Java side on Android: the activity and its window, Unity's player, the ad SDK
// (which shows no ad and keeps the requests it gets) and the mask view, named as the Java classes
// so the bridge in UnityEngine.cs finds them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using android.app;
using android.view;
using com.unity3d.player;

namespace android.view
{
    public class Window
    {
        public List<object> views = new List<object>();
    }
}

namespace android.app
{
    public class Activity
    {
        private readonly Window window = new Window();

        public Window getWindow()
        {
            return window;
        }

        public void runOnUiThread(AndroidJavaRunnable runnable)
        {
            // The stand-in is its own UI thread, so the work runs at once.
            runnable();
        }
    }
}

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static Activity currentActivity = new Activity();

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            var target = GameObject.all.FirstOrDefault(gameObject => gameObject.name == objectName);
            foreach (var component in target?.components ?? new List<MonoBehaviour>())
            {
                component.GetType().GetMethod(methodName)?.Invoke(component, new object[] { message });
            }
        }
    }
}

namespace com.ltad.core
{
    public class Adunion4Unity
    {
        public static List<string> requests = new List<string>();
        private static string handleName;

        public static void init(Activity activity)
        {
            requests.Add("init");
        }

        public static void setHandleName(Activity activity, string name)
        {
            handleName = name;
        }

        public static void showAd(Activity activity, string type)
        {
            requests.Add("showAd " + type);
        }

        public static void closeBannerAd(Activity activity)
        {
            requests.Add("closeBannerAd");
        }

        public static void linkTo(Activity activity, string target)
        {
            requests.Add("linkTo " + target);
        }

        // As the SDK does when a video ends.
        public static void sendResult(string result)
        {
            UnityPlayer.UnitySendMessage(handleName, "handleResult", result);
        }
    }
}

namespace com.lt.simpleimage
{
    public class SimpleView
    {
        public SimpleView(Activity activity)
        {
        }

        public void Show(Window window)
        {
            window.views.Add(this);
        }

        public void Hide(Window window)
        {
            window.views.Remove(this);
        }
    }
}
