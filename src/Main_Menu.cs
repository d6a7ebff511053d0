/*
 * Drives the title screen: Start may show the rating dialog, sets up the sparkle effect and
 * creates a native ad bridge object, and Update routes the Android back key to a native exit
 * prompt. The public handlers load scenes, open the more-fun page, animate the title and move the
 * rating dialog. The title animation chains through iTween oncomplete callbacks, from TitleClick
 * to RotateBack.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour
{
    GameObject Sparkle;
    GameObject Btnclick;

    ParticleSystem SparkelParticalSystem;
    // Use this for initialization
    void Start()
    {
        // The flag is cleared before the check, so the dialog is considered at most once each time
        // the flag is set; the stored count defaults to 0, and 0 % 3 == 0 shows it, as do 3, 6 and
        // so on.
        if (GameManager.Instance.EnableRateUs)
        {
            GameManager.Instance.EnableRateUs = false;

            if (PlayerPrefs.GetInt("rating_dialog", 0) % 3 == 0)
            {
                ShowRateUsDialog();
            }
        }
        Sparkle = GameObject.Find("Nuggets");
        Btnclick = GameObject.Find("Btnpress");
        // Records in the shared manager that the menu is the current scene.
        GameManager.Instance.i_SceneNo = 1;
        SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem>();
        SparkelParticalSystem.transform.renderer.sortingOrder = 20;
        // Creates the native Java object that the manager holds for ads.
        GameManager.Instance.admobADObj = new AndroidJavaObject("com.zalvozo.chezzcake.maker.playads");
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                GameManager.Instance.loadADObj();
                // The native alert receives a callback name and an object name; exitGame below is
                // the matching handler and quits the app.
                GameManager.Instance.obj.Call("showAlert", "exitGame", "Main_menu", "Are you sure you want to exit ?");
            }
        }
    }

    public void store_btn()
    {
        Application.LoadLevel(3);
    }

    public void morefun_btn()
    {
        GameObject.Find("BtnPress").audio.Play();
        Debug.Log("FUN BUTTON PRESSED");
        GameManager.Instance.loadADObj();
        GameManager.Instance.obj.Call("loadMoreFun");
        GameManager.Instance.obj.Call("logFlurryEvent", "MoreFun");
    }
    public void exitGame(string message)
    {
        Debug.Log("inside the exitGame");
        Application.Quit();
    }
    public void TitleClick()
    {
        // A quick 0.1 s turn to y 70, after which iTween calls RotateBack on this object.
        iTween.RotateTo(GameObject.Find("Title"), iTween.Hash("time", 0.1f, "y", 70f, "easeType", iTween.EaseType.linear, "oncomplete", "RotateBack", "oncompletetarget", gameObject));
    }
    public void RotateBack()
    {
        // Bounces the title back to face front and plays the sparkle as the return starts.
        iTween.RotateTo(GameObject.Find("Title"), iTween.Hash("time", 1f, "y", 0f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Sparkle1", "oncompletetarget", gameObject));
        SparkelParticalSystem.Play();
    }
    public void PlayBtnUp()
    {
        GameObject.Find("BtnPress").audio.Play();
        Btnclick.audio.Play();
        Application.LoadLevel(2);
    }
    public void ShowRateUsDialog()
    {
        // Slides the dialog into view with a bounce over one second.
        iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position", new Vector3(-0.1140528f,0.607101f,0.0f), "easeType", iTween.EaseType.easeOutBounce,"time" , 1f, "oncompletetarget", gameObject));
        
    }
    public void destroyDialog()
    {
        // Hides the dialog by moving it off to the left rather than destroying it.
        GameObject.Find("RatingDialog").transform.position = new Vector2(-4.400219f, 0.9095561f);
    }
}
