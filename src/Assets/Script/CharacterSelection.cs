/*
 * Drives the cake selection scene. On start it records scene number 2, hides the lock overlay for
 * each flavour whose saved flag is true, starts the music and rotates between no ad, a Unity ad
 * and an AdMob interstitial. Flavour buttons do nothing until the book animation ends and
 * nextscene sets bookpress. Each unlocked flavour then sets exactly one of four GameManager flags
 * to 1 and loads its scene, while a locked flavour loads scene 3 instead.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class CharacterSelection : MonoBehaviour {

	GameObject Ingamesound;
	GameObject Btnclick;

	ParticleSystem SparkelParticalSystem;
	GameObject Sparkle;
	/// <summary>
	/// Set by a flavour handler. Update loads scene 3 once one of these is set and the Nugget
	/// particle system is no longer alive.
	/// </summary>
	bool chezdone = false;
	bool choclatedone = false;
	bool orangecakedone = false;
	bool fruitecakedone = false;

	GameObject Lockchoclate;
	GameObject Lockfruit;
	GameObject Lockorange;
    GameObject indicationhand1;
	// Use this for initialization
    bool bookpress = false;
	void Start () {
		GameManager.Instance.i_SceneNo = 2;

		Lockchoclate = GameObject.Find ("Lookchoclate");
		Lockfruit = GameObject.Find ("Lookfruite");
		Lockorange = GameObject.Find ("Lookorange");												
		GameManager.Instance.i_SelectedCharacter = 1;
		Ingamesound = GameObject.Find ("InGameMusic");
		Btnclick = GameObject.Find ("Btnpress");
        indicationhand1 = GameObject.Find("IndicationHand");
		// Starts the looping hint hand, which moves between these two points until Bookpress stops
		// it.
		indicationhand(0.5825402f,-0.6477635f,-0.8422178f,-0.9765537f);

		// A true *_LOCKED flag means the flavour is available, so its lock overlay is hidden.
		// Missing keys default to false and keep the lock shown.
		if (PlayerPrefsX.GetBool ("CHOCLATE_LOCKED", false)) {
			Lockchoclate.SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("ORANGE_LOCKED", false)) {
			Lockorange.SetActive (false);
		}
		if (PlayerPrefsX.GetBool ("FRUIT_LOCKED", false)) {
			Lockfruit.SetActive (false);
		}
		Ingamesound.audio.Play ();					
		Sparkle = GameObject.Find ("Nugget");
		SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem> ();    //To get the Particle System component

		SparkelParticalSystem.transform.renderer.sortingOrder = 20;			//To Sorting Layer of sparkel particle

		// Two flags make a three-entry cycle. From false/false the flag is set and no ad shows.
		// Next time the shuffle is false, so a Unity ad shows and the shuffle is set. On the third
		// entry both flags are cleared and the AdMob interstitial shows, which brings the cycle
		// back to the start.
		if (GameManager.Instance.MenuAdsFlag)
		{
			if(!GameManager.Instance.MenuAdsShuffle)
			{
				Debug.Log("SHOW UNITY AD");
				UnityEngine.Advertisements.Advertisement.Show();
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
			}
			else
			{
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
				GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
				GameManager.Instance.admobADObj.Call("displayInterstitial");
			}
		}
		else
		{
			GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
		}
	}

	void ChezCakeStawbary()
    {
		if (bookpress) {
			Btnclick.audio.Play ();
			chezdone = true;
			GameManager.Instance.i_chezcakestawbary = 1;
			GameManager.Instance.i_chezcakechoclate = 0;
			GameManager.Instance.i_chezcakeorange = 0;
			GameManager.Instance.i_chezcakefruite = 0;

			Application.LoadLevel (5);
		}
    }
    void ChezChoclateBtn()
    {
		// A locked flavour goes straight to scene 3, even before the book is pressed.
		if (PlayerPrefsX.GetBool ("CHOCLATE_LOCKED", false)) {
			if (bookpress) {
				choclatedone = true;
				Btnclick.audio.Play ();

				GameManager.Instance.i_chezcakestawbary = 0;
				GameManager.Instance.i_chezcakechoclate = 1;
				GameManager.Instance.i_chezcakeorange = 0;
				GameManager.Instance.i_chezcakefruite = 0;

				Application.LoadLevel (6);
			}
		} else {
			Application.LoadLevel(3);
		}
    }

    void ChezOrangeBtn()
    {
		if (PlayerPrefsX.GetBool ("ORANGE_LOCKED", false)) {
			if (bookpress) {
				
				orangecakedone = true;
				Btnclick.audio.Play ();      //To Play Button Sound

				GameManager.Instance.i_chezcakestawbary = 0;
				GameManager.Instance.i_chezcakechoclate = 0;
				GameManager.Instance.i_chezcakeorange = 1;
				GameManager.Instance.i_chezcakefruite = 0;

				Application.LoadLevel (8);
			}
		} else {
			Application.LoadLevel(3);
		}
    }

    void ChezfruiteBtn()
    {
		if (PlayerPrefsX.GetBool ("FRUIT_LOCKED", false)) {
			if (bookpress) {
				fruitecakedone = true;
				Btnclick.audio.Play ();      //To Play Button Sound

				GameManager.Instance.i_chezcakestawbary = 0;
				GameManager.Instance.i_chezcakechoclate = 0;
				GameManager.Instance.i_chezcakeorange = 0;
				GameManager.Instance.i_chezcakefruite = 1;
			
				Application.LoadLevel (7);
			}
		} else {
			Application.LoadLevel(3);
		}
    }

    /// <summary>
    /// Destroys the music object before returning to scene 1, which the Android back key in Update
    /// does not do.
    /// </summary>
    void backbtnUp()
    {
		Destroy (Ingamesound);
		Application.LoadLevel (1);
    }

	void Update () {
		// The done flags are cleared before loading so the load is triggered only once.
		if (chezdone && !Sparkle.particleSystem.IsAlive ()
		    || choclatedone && !Sparkle.particleSystem.IsAlive ()
		    || orangecakedone && !Sparkle.particleSystem.IsAlive ()
		    || fruitecakedone && !Sparkle.particleSystem.IsAlive ()) {
						chezdone = false;
						choclatedone = false;
						orangecakedone = false;
						fruitecakedone = false;
						Application.LoadLevel (3);
				}
		// Checked every frame, so scene 1 is requested again on each frame the key is held.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape) ){
			Application.LoadLevel (1);
		}
	
	}

	//To Swap the character panel
	public void selectchicken()
	{
		// Slides the chicken panel over 0.5 s, then calls selectVagtable on this object when the
		// tween completes.
		iTween.MoveTo (GameObject.Find ("SelectChicken"),iTween.Hash("x",1.465965f,"y",-1.945548f,"easeType",iTween.EaseType.easeInOutSine,"time",0.5f,"oncomplete","selectVagtable","oncompletetarget",transform.gameObject));
	}
	public void selectVagtable()
	{
		iTween.MoveTo (GameObject.Find ("SelectVagetable"),iTween.Hash("x",-1.240684f,"y",-1.947011f,"easeType",iTween.EaseType.easeInOutSine,"time",0.5f));
	}
	/// <summary>
	/// Hides the hint hand, plays the book animation and registers nextscene to run when it ends.
	/// </summary>
	public void Bookpress(){
        indicationhandend();
		GameObject.Find ("Book").GetComponent<tk2dSpriteAnimator> ().Play ();		
		GameObject.Find ("Book").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = nextscene;
	}
	/// <summary>
	/// Removes the book's button and collider so it cannot be pressed again, then lets the flavour
	/// handlers act.
	/// </summary>
	void nextscene(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		Destroy (GameObject.Find ("Book").GetComponent<tk2dButton> ());
		Destroy (GameObject.Find ("Book").GetComponent<BoxCollider> ());
		bookpress = true;

	}
    public void indicationhand(float startx,float starty,float endx,float endy)
    {
        indicationhand1.SetActive(true);
        indicationhand1.transform.position = new Vector2(startx, starty);
        // With loop type loop, the move restarts from the start point every second until
        // indicationhandend stops it.
        iTween.MoveTo(indicationhand1, iTween.Hash("x", endx, "y", endy, "time", 1f, "onComplete", string.Empty, "onCompleteTarget", gameObject,"looptype",iTween.LoopType.loop));
    }
    public void indicationhandend()
    {
        iTween.Stop(indicationhand1);
        indicationhand1.SetActive(false);
    }
}
