// Stand-in for the Unity engine's AndroidJavaObject, not Unity's code. The game's Android plug-in runs on the
// phone and is not here: each call is printed as `Android: method(arg, …)` and nothing answers by itself;
// the device's answers come in as the host's `send` commands.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            Console.WriteLine("Android: new(" + className + ")");
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("Android: " + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
