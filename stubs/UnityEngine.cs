// Stand-in for the Unity engine, its Java bridge and the Android device, which can't be had here:
// only the members that the scripts call. The device's installed packages are AndroidJavaObject.installed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Runs the whole coroutine at once, sleeping the calling thread for each WaitForSeconds,
        /// where Unity resumes it over later frames without blocking.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is WaitForSeconds wait)
                    Thread.Sleep((int)(wait.seconds * 1000));
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, unlike Unity, which saves PlayerPrefs to
        /// disk.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { ints.TryGetValue(key, out int value); return value; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
    }

    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject
    {
        public static HashSet<string> installed = new HashSet<string>();
        object value;

        public AndroidJavaObject(string className, params object[] args)
        {
            if (args.Length > 0)
                value = args[0];
        }
        public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }
        public void Call(string methodName, params object[] args) { Invoke(methodName, args); }

        protected object Invoke(string name, object[] args)
        {
            switch (name)
            {
                case "currentActivity": return new AndroidJavaObject("android.app.Activity");
                case "getPackageManager": return new AndroidJavaObject("android.content.pm.PackageManager");
                case "getApplicationContext": return new AndroidJavaObject("android.content.Context");
                case "getLaunchIntentForPackage":
                    return installed.Contains((string)args[0]) ? new AndroidJavaObject("android.content.Intent") : null;
                // The runnable runs at once on the caller's thread, not on Android's UI thread.
                case "runOnUiThread": ((AndroidJavaRunnable)args[0])(); return null;
                case "LENGTH_SHORT": return 0;
                case "makeText": return new AndroidJavaObject("android.widget.Toast", ((AndroidJavaObject)args[1]).value);
                case "show": Console.WriteLine("Toast: " + value); return null;
            }
            throw new Exception("No Java member " + name);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string fieldName) { return (T)Invoke(fieldName, null); }
        public T CallStatic<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }
    }
}

namespace UnityEngine.UI
{
    // Only here so that `using UnityEngine.UI;` resolves.
    public class Text { }
}
