// Stand-in for the Unity engine (UnityEngine), not Unity's code: the player's frame loop, and what the host
// needs to play the player: run a frame, load a level, deliver a touch, a drag or a key, find the objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        // Loads level n from the host's level table; Application.LoadLevel takes effect at the end of the frame.
        public static Action<int> LevelLoader;
        public static bool Quit;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int pendingLevel = -1;
        internal static bool escape;
        internal static bool escapeBefore;
        internal static Vector3 pointer;
        static List<IEnumerator> nextFrame = new List<IEnumerator>();
        static List<IEnumerator> endOfFrame = new List<IEnumerator>();

        public static void Clear()
        {
            objects.Clear();
            nextFrame.Clear();
            endOfFrame.Clear();
        }

        // The scene's objects of that name, active or not.
        public static List<GameObject> FindAll(string name)
        {
            return objects.Where(obj => obj.name == name).ToList();
        }

        // One frame: Start once on each new script of an active object, the input, Update on every script of an
        // active object, then the coroutines, and a level asked for during the frame.
        public static void Frame(Action input = null)
        {
            List<IEnumerator> due = nextFrame;
            nextFrame = new List<IEnumerator>();
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
            {
                if (Running(script))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            }
            input?.Invoke();
            foreach (MonoBehaviour script in Scripts().Where(script => script.started))
            {
                if (Running(script))
                {
                    Call(script, "Update", null);
                }
            }
            due.ForEach(Resume);
            due = endOfFrame;
            endOfFrame = new List<IEnumerator>();
            due.ForEach(Resume);
            escapeBefore = escape;
            escape = false;
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                LevelLoader(level);
            }
        }

        // A touch on obj at a world point: OnMouseDown and OnMouseUp, as the input of one frame.
        public static void Touch(GameObject obj, float x, float y)
        {
            pointer = new Vector3(x, y, 0f);
            Frame(() =>
            {
                obj.SendMessage("OnMouseDown");
                obj.SendMessage("OnMouseUp");
            });
        }

        // The finger drags from obj's place to x,y in the given frames, obj getting OnMouseDrag before each Update.
        public static void Drag(GameObject obj, float x, float y, int frames)
        {
            Vector3 from = obj.transform.position;
            for (int i = 1; i <= frames; i++)
            {
                pointer = Vector3.Lerp(from, new Vector3(x, y, from.z), (float)i / frames);
                Frame(() => obj.SendMessage("OnMouseDrag"));
            }
        }

        // The key held down for one frame, or over the frames of calls in a row; the game reads only the Android back key.
        public static void Key(KeyCode key)
        {
            escape = key == KeyCode.Escape;
            Frame();
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                (routine.Current is WaitForEndOfFrame ? endOfFrame : nextFrame).Add(routine);
            }
        }

        static MonoBehaviour[] Scripts()
        {
            return objects.Where(obj => obj.activeSelf).SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToArray();
        }

        /// <summary>
        /// Only the object's own active flag and destruction are checked here. Unity also skips a
        /// script that is disabled or whose parent object is inactive.
        /// </summary>
        static bool Running(MonoBehaviour script)
        {
            return !script.destroyed && script.gameObject.activeSelf;
        }

        internal static void Call(MonoBehaviour script, string methodName, object value)
        {
            for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 1 ? new[] { value } : null;
                    method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
                    return;
                }
            }
        }
    }
}
