// Stand-in for the Facebook SDK for Unity, not its code: a sign-in and posting service that does no network.
// IOSFacebook stands for the native iOS SDK and the Graph API; its answers come on a later frame.
using System;
using System.Collections;
using System.Linq;
using Facebook;
using UnityEngine;

public sealed class FB
{
    static IFacebook facebook;
    static InitDelegate onInitComplete;

    public static bool IsLoggedIn => facebook != null && facebook.IsLoggedIn;

    // The loader that IOSFacebook.cs holds starts on the next frame and hands FB its Facebook.
    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
    {
        // onHideUnity is ignored in this stub, while the SDK keeps it to report when the game is
        // hidden and shown again.
        FB.onInitComplete = onInitComplete;
        FBComponentFactory.GetComponent<IOSFacebookLoader>();
    }

    public static void Login(string scope, FacebookDelegate callback)
    {
        facebook.Login(scope, callback);
    }

    public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
    {
        facebook.API(query, method, callback, formData);
    }

    public static void Logout()
    {
        facebook.Logout();
    }

    public abstract class CompiledFacebookLoader : MonoBehaviour
    {
        protected abstract IFacebook fb { get; }

        void Start()
        {
            facebook = fb;
            facebook.Init(onInitComplete);
            Destroy(this);
        }
    }
}

public class FBResult
{
    public FBResult(string text, string error = null)
    {
        Text = text;
        Error = error;
    }

    public string Text { get; private set; }
    public string Error { get; private set; }
}

namespace Facebook
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isGameShown);

    public delegate void FacebookDelegate(FBResult result);

    public enum HttpMethod
    {
        POST
    }

    public interface IFacebook
    {
        bool IsLoggedIn { get; }
        void Init(InitDelegate onInitComplete);
        void Login(string scope, FacebookDelegate callback);
        void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData);
        void Logout();
    }

    public static class FBComponentFactory
    {
        // The SDK's components live on one object of their own.
        public static T GetComponent<T>() where T : MonoBehaviour, new()
        {
            GameObject plugin = GameObject.Find("UnityFacebookSDKPlugin");
            return plugin.GetComponent<T>() ?? plugin.AddComponent<T>();
        }
    }

    public class IOSFacebook : MonoBehaviour, IFacebook
    {
        static int posts;

        public bool IsLoggedIn { get; private set; }

        public void Init(InitDelegate onInitComplete)
        {
            Console.WriteLine("Facebook: init");
            StartCoroutine(Later(() => onInitComplete()));
        }

        public void Login(string scope, FacebookDelegate callback)
        {
            Console.WriteLine("Facebook: login " + scope);
            // Login always succeeds a frame later and grants whatever scope is asked, while the
            // SDK shows the user a dialog that can be declined.
            StartCoroutine(Later(() =>
            {
                IsLoggedIn = true;
                callback(new FBResult("logged in"));
            }));
        }

        // The post is made when the answer comes: the user must be logged in then.
        public void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
        {
            StartCoroutine(Later(() =>
            {
                if (!IsLoggedIn)
                {
                    Console.WriteLine("Facebook: " + method + " " + query + " refused: not logged in");
                    callback(new FBResult(null, "not logged in"));
                    return;
                }
                posts++;
                string files = string.Join(" ", formData.files.Select(file => file.field + "=" + file.fileName + " (" + file.contents.Length + " bytes)"));
                string fields = string.Join(" ", formData.fields.Select(field => field.Key + "=" + field.Value));
                Console.WriteLine("Facebook: " + method + " " + query + " " + files + " " + fields);
                // The answer's id is a running count of posts, while the Graph API returns the id
                // of the new post.
                callback(new FBResult("{\"id\":\"" + posts + "\"}"));
            }));
        }

        public void Logout()
        {
            Console.WriteLine("Facebook: logout");
            IsLoggedIn = false;
        }

        static IEnumerator Later(Action answer)
        {
            yield return null;
            answer();
        }
    }
}
