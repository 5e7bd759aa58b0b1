// A plain stand-in for Unity's Java bridge and for the game's Android activity (its wrapper,
// whose methods show ads). The activity knows exactly the methods that the scripts call, prints
// each call, and throws for any other name, as a missing Java method fails at run time.
using System;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message)
        {
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        static readonly string[] activityMethods = { "StartGameCha", "JinCheKuCha", "PauseCha", "RestartCha", "ChaPing", "failCha" };
        readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            if (className != "com.unity3d.player.UnityPlayer" || fieldName != "currentActivity" || typeof(T) != typeof(AndroidJavaObject))
            {
                throw new AndroidJavaException("java.lang.NoSuchFieldError: " + className + "." + fieldName);
            }
            return (T)(object)new AndroidJavaObject("currentActivity");
        }

        public void Call(string methodName, params object[] args)
        {
            if (className != "currentActivity" || Array.IndexOf(activityMethods, methodName) < 0 || args.Length > 0)
            {
                throw new AndroidJavaException("java.lang.NoSuchMethodError: no method " + methodName + " on " + className);
            }
            Console.WriteLine("currentActivity." + methodName + "()");
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
