/*
 * Runs the splash screen. On start it bumps a launch counter in PlayerPrefs, prepares ads and
 * plays the cake animation. When that animation ends, a chain of iTween moves (Candel, then
 * Stawbary) finishes by loading scene 1.
 */
using UnityEngine.Advertisements;
using UnityEngine;

public class SplashScene : MonoBehaviour {

	GameObject Bubble_anim;

	// Use this for initialization
	void Start () {
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		// Counts splash starts under "rating_dialog"; a missing key reads as 0, so the first run
		// stores 1.
		int no= PlayerPrefs.GetInt("rating_dialog", 0);
		no++;
		PlayerPrefs.SetInt("rating_dialog", no);
		
		GameObject.Find ("StawbaryonCake").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("StawbaryonCake").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted=complete;

		if (Advertisement.isSupported) {
			Advertisement.allowPrecache=true;

			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		}
		else {
			Debug.Log("NOT SUPPORTED *******");
		}
	}
	

	void loadMain(){
		Application.LoadLevel (2);
	}

	// Update is called once per frame
	void Update () {

	}
	public void Onchickenfinish(){
	}

	private void complete (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		// Each tween's oncomplete names the next method, which is called on this object through
		// oncompletetarget, so the chain runs complete, then Stawbaryfall, then LoadScene.
		iTween.MoveTo (GameObject.Find ("Candel"), iTween.Hash ("x", 0.7869151f,"y",0.4874284f,"easeType",iTween.EaseType.linear,"time",1f ,"oncomplete","Stawbaryfall","oncompletetarget", this.gameObject));
		GameObject.Find ("StawbaryFall").SetActive (false);
	}

	public void LoadScene(){
		Application.LoadLevel (1);
	}

	public void Stawbaryfall(){
		iTween.MoveTo (GameObject.Find ("Stawbary"), iTween.Hash ("x", -0.0416274f,"y",-0.01579244f,"easeType",iTween.EaseType.linear,"time",1f ,"oncomplete","LoadScene","oncompletetarget", this.gameObject));
	}
}
