/*
 * Drives a scene's share and capture buttons through a native object held by GameManager, plus
 * Facebook photo posting and mask placement. The Facebook chain runs FB.Init, then OnInitComplete,
 * which requests login and hides three GameManager buttons; LoginCallback shows them again and, on
 * success, starts a coroutine that grabs the frame as PNG and posts it to me/photos; Callback
 * hides the wait dialog, logs out and reports. Start must run before the button methods, since it
 * stores the buttons they toggle. AddMask copies a mask object at a point inside a fixed
 * rectangle.
 */
using UnityEngine;
using System.Collections;
using Facebook;

public class FSCMainScript : MonoBehaviour
{
    /// <summary>
    /// Set to this in Start; the Instance getter creates one itself only if Start has not run yet.
    /// </summary>
    private static FSCMainScript instance;
	private GameObject BtnReplay;
	private GameObject BtnCapture;
	private GameObject BtnFacebook;
	private Vector3 screenPoint;
	private Vector3 offset;
	public string ApiQuery =string.Empty;
	public static FSCMainScript Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new FSCMainScript();
			}
			
			return instance;
		}
	}	
	void Start ()
	{
		instance = this;
		// disableButtons and enableButtons read these three fields, so a name Find cannot match
		// makes SetActive throw later.
		GameManager.Instance.BtnHome = GameObject.Find("button");  
		GameManager.Instance.BtnEat = GameObject.Find("EatbtnUp");
		GameManager.Instance.BtnRestart = GameObject.Find("Replay");
		GameManager.Instance.loadADObj();
	}
	
	void Update ()
	{
		
	}
	//Start FaceBook Functionality To Load FB details

	public void FacebookButtonUp(){
		GameManager.Instance.obj.Call("isNetworkOnline","ToppingScene");
		
		GameManager.Instance.obj.Call("logFlurryEvent","facebook");
	}
	public void CaptureButtonUp(){
		CaptureScreen ();
		GameManager.Instance.obj.Call("logFlurryEvent","Capture");
	}
	
	
	private void CallFBInit()
	{
		Debug.Log ("inside the fb intit");
		FB.Init(OnInitComplete, OnHideUnity);
	}
	
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		// LoginCallback shows the buttons again whether login succeeds or fails.
		CallFBLogin();
		disableButtons ();
		
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	private void CallFBLogin()
	{
		FB.Login("email,publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult result)
	{
		if (FB.IsLoggedIn)
		{
			// The wait dialog shown here is hidden in Callback after the post returns.
			StartCoroutine(TakeScreenshot());
			
			GameManager.Instance.obj.Call("showWaitDialog");
			
			enableButtons();
		}
		else{
			enableButtons();
			Debug.Log("The use is not logged in properly **");
		}
		Debug.Log("LoginCallback****** Called****");
	}
	private IEnumerator TakeScreenshot()
	{
		// ReadPixels needs the finished frame, so it waits for end of frame.
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		// RGB24 drops alpha; the texture spans the whole screen, e.g. 1280 by 720 pixels.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		// Encode texture into PNG
		byte[] screenshot = tex.EncodeToPNG();
		// The PNG bytes are already encoded, so the texture can be freed before posting.
		Destroy(tex);
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Hey Friends! , Are you feeling hungry ? I am making delicious and mouth watering cheesecakes in my own bakery. Join me and eat as many cakes as you want. Download Now.\nhttps://play.google.com/store/apps/details?id=com.example.cheesecake.maker");
		//query posting to the facebook
		FB.API("me/photos", Facebook.HttpMethod.POST, Callback,wwwForm);
	}
	private void Callback(FBResult result){
		GameManager.Instance.obj.Call("hideWaitDialog");
		// Logout runs before the result is checked, on error and success alike.
		this.CallFBLogout ();
		if (result.Error != null){
			Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!ApiQuery.Contains("/picture"))
		{
			Debug.Log("Success Response:\n" + result.Text);
			GameManager.Instance.obj.Call("showToast","Photo posted successfully !");
		}
		else
		{
			Debug.Log("Success Response:\n");
		}
	}
	private void CallFBLogout()
	{
		FB.Logout();
	}
	public void disableButtons(){
		GameManager.Instance.BtnEat.SetActive(false);
		GameManager.Instance.BtnHome.SetActive(false);
		GameManager.Instance.BtnRestart.SetActive(false);
		
	}
	public void enableButtons(){
		GameManager.Instance.BtnEat.SetActive(true);
		GameManager.Instance.BtnHome.SetActive(true);
		GameManager.Instance.BtnRestart.SetActive(true);
	}
	public void CaptureScreen(){
		GameManager.Instance.loadADObj ();
		GameManager.Instance.obj.Call("showProgressDialog","ToppingScene");
		string captureFileName = "screenshot.png";
		// screenShotCapture passes the same persistentDataPath to the native savePhoto call.
		Application.CaptureScreenshot(captureFileName);
		Debug.Log ("Application Data-->" + Application.persistentDataPath);
	}
	public void screenShotCapture(){
		GameManager.Instance.loadADObj ();
		GameManager.Instance.obj.Call("savePhoto",Application.persistentDataPath);
		GameManager.Instance.obj.Call("showToast","Wallpaper personalized successfully !");
	}
	void ResetAccScene(){
		
		// Each named object must exist, or GetComponent on a null result throws.
		GameObject.Find("ParticleFirst").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleSecond").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleThird").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ParticleFourth").GetComponent<ParticleSystem>().Stop();
		
	}
	public void AddMask(float x,float y){
		// Only points strictly inside x from -1.767901 to 1.646113 and y from -3.43139 to
		// 1.2111878 get a mask, e.g. (0,0) passes, (2,0) is ignored; z is fixed at 0.
		if(x > -1.767901 && x < 1.646113f && y < 1.2111878 && y> -3.43139){
			Instantiate(GameObject.Find("DepthMask"),new Vector3(x,y,0),Quaternion.identity); 
			// The sound starts only when idle, so repeated calls don't restart it.
			if(!GameObject.Find ("EatSound").audio.isPlaying){
				GameObject.Find ("EatSound").audio.Play();
			}
		}
	}
}
