using System;
using UnityEngine;

namespace Jalrizo.Unity.Android
{
    class AndroidMethodCaller:IAndroidCaller
    {
        /// <summary>
        /// Java class whose static methods both overloads call; the constructor binds it once.
        /// </summary>
        const string AndroidJavaClassName = "com.jalrizo.unity.JalriZo";

        AndroidJavaClass jalrizoJavaClass;

        public void CallStatic(string methodName, params string[] args)
        {
            // Only failures while getting the activity or posting the runnable reach this catch,
            // because the Java method itself runs later on the UI thread.
            try
            {
                // The current activity is looked up on every call and released when the call ends.
                using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

                //runable相当于java中的runable类
                currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    jalrizoJavaClass.CallStatic(methodName, args);
                }));
            }
            catch (Exception ex)
            {
                Debug.LogWarning(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the void overload, this calls the Java method directly on the current thread and
        /// returns its result converted to RT, with no exception handling.
        /// </summary>
        public RT CallStatic<RT>(string methodName, params string[] args)
        {
            return jalrizoJavaClass.CallStatic<RT>(methodName,args);
        }

        public AndroidMethodCaller()
        {
            jalrizoJavaClass = new AndroidJavaClass(AndroidMethodCaller.AndroidJavaClassName);
        }
    }
}
