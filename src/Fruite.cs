/*
 * Runs a step-by-step cooking scene in which each tap, finished tween or finished sprite animation
 * starts the next step. Steps are chained through iTween onComplete callbacks and tk2d
 * AnimationCompleted handlers. Bool gates make buttons ignore taps until the step before them is
 * done. Update runs the timed parts, fading sprites and counting oven time by fixed steps per
 * frame while flags such as mixturestart, granderstart, granderstart1 and ovenclose are set. The
 * oven round trip from Cookiespan to Bowlcome happens twice, and donemix2 (false at first, set
 * true when the egg blend ends) picks whether it leads to the second mixing table or to the
 * topping scene.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class Fruite : MonoBehaviour
{
    /// <summary>
    /// Crumb particle system found in Start; while it plays, Update fades Cookies in.
    /// </summary>
    GameObject biscutparticalsystem;
	/// <summary>
	/// Stays true until the crumb fade finishes; chezbtn ignores taps until it turns false.
	/// </summary>
	bool biscutparticalstop = true;
	/// <summary>
	/// Cookies alpha during the crumb pour, rising by .005 each frame.
	/// </summary>
	float biscutcounter;
	/// <summary>
	/// Set by OnbtnUp; Update then cross-fades Cookies out with mixturecounter and Mixture in with
	/// mixtureshow.
	/// </summary>
	bool mixturestart;
	float mixturecounter = 1;
	float mixtureshow;
	/// <summary>
	/// Set by the EggnimPlay callbacks, one per egg; Update starts the second grinder only when all
	/// three are true.
	/// </summary>
	bool egg,egg1,egg2;
	/// <summary>
	/// Step gates in order: sugardone unlocks ketup, ketupdone unlocks BowlPressCream, creamdone
	/// unlocks Bowloilpress.
	/// </summary>
	bool sugardone;
	bool ketupdone;
	bool creamdone;
	
	GameObject Spoonshugar;
	GameObject SPoonCream;
    GameObject clock;
    GameObject eatButton;
    GameObject Back;
	/// <summary>
	/// While ovenclose is set, Update adds .005 per frame to oventimer and opens the oven once it
	/// passes .97.
	/// </summary>
	bool ovenclose;
	float oventimer;
	/// <summary>
	/// Chooses Bowlcome's branch: false leads to the side mixing table, true leads to the topping
	/// scene.
	/// </summary>
	bool donemix2;
	/// <summary>
	/// Onbutton is set by Topup and Offbutton by the mixture fade; OnbtnUp and OfbtnUp ignore taps
	/// until then.
	/// </summary>
	bool Onbutton;
    /// <summary>
    /// One-shot latch so the Grander1 tween starts only once, although the egg flags stay true
    /// afterwards.
    /// </summary>
    bool alleggdone = true;
	bool Offbutton;
	bool granderstart;
	float grandertimer1 = 1;
    /// <summary>
    /// Blocks the three egg buttons until completeFall4 clears it.
    /// </summary>
    bool cookiepartical1 = true;
    /// <summary>
    /// Second blend: grandertimer2 fades eggLemonFinal in from 0 while grandertimer3 fades the
    /// lemon and eggs out from 1.
    /// </summary>
    bool granderstart1;
    float grandertimer2;
    float grandertimer3 = 1;
	// Use this for initialization
	void Start ()
	{
		// Records the scene number on the shared GameManager; Restart reloads this same level
		// index 7.
		GameManager.Instance.i_SceneNo=7;
		
		biscutparticalsystem = GameObject.Find("Biscutpartical");
		
		SPoonCream = GameObject.Find("SpoonButter");
		
		GameManager.Instance.eat = false;
		
		// Ingredient sprites start at alpha 0 and later steps fade or switch them in.
		// GameObject.Find only returns active objects, so each must be active when the scene
		// loads.
		GameObject.Find("KetchpAnim").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("lemonAnim").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
		GameObject.Find("lemonAnim1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("GharmCrackermixture").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Mixture").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("Mix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		clock = GameObject.Find("clock");
		GameObject.Find("eggLemonFinal").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		Spoonshugar = GameObject.Find("SpoonShuguars");
		
		// A sorting order of 30 draws the crumbs in front of renderers with lower orders.
		biscutparticalsystem.renderer.sortingOrder = 30;
		// Stopped so the Update crumb fade waits until startParticalsys plays it.
		biscutparticalsystem.particleSystem.Stop();
		
		// The spoon references are stored before deactivating them, because Find cannot locate
		// inactive objects. BowlPressSugar and BowlPressCream reactivate them through these
		// fields.
		SPoonCream.SetActive(false);
		Spoonshugar.SetActive(false);
		
		GameObject.Find("clock").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		
        eatButton = GameObject.Find("EatbtnUp");
        Back = GameObject.Find("Back");

        // Loads the ad object and calls showAlert on it each time this scene starts.
        GameManager.Instance.loadADObj();
        GameManager.Instance.obj.Call("showAlert");
        eatButton.SetActive(true);
        // The pulse marks Biscut as the first thing to tap.
        Utils.ZoomInOutModifier(GameObject.Find("Biscut"),0.5f,1.1f,1.1f);
	}
	// Update is called once per frame
	void Update ()
	{
		
		// On Android, Escape returns to level 2. It is checked every frame, so holding the key
		// repeats the load call.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(2);
			}	
		}
		
		// Bake timer: 195 frames of .005 bring oventimer to .975, past .97. That is about 3.25 s
		// at 60 fps, so the bake length depends on frame rate.
		if(ovenclose)
		{
			oventimer+=.005f;
			// The Time sound is restarted whenever it stops, so it keeps ticking for the whole
			// bake.
			if(!GameObject.Find("Time").audio.isPlaying)
			{
				GameObject.Find("Time").audio.Play();
			}
			if(oventimer>.97f)
			{
				GameObject.Find("Time").audio.Stop();
				
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();
				// Assigning with = replaces the touchcookies handler that Cookiespan set, so this
				// opening animation leads to BowlMove instead.
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = BowlMove;
				
				GameObject.Find("clock").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				// Clearing the flag makes this block run once per bake.
				ovenclose = false;
			}
		}
		if(egg && egg1 && egg2 && alleggdone)
		{
            iTween.MoveTo(GameObject.Find("Grander1"), iTween.Hash("x", 1, "y", -1.1, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "GranderAnim1", "onCompleteTarget", this.gameObject));
            alleggdone = false;
		}
        // After 181 frames grandertimer3 is 1 - 181*.005 = .095, below .1, so the blend ends with
        // eggLemonFinal at about .905 alpha.
        if (granderstart1)
        {
            grandertimer2 += .005f;
            grandertimer3 -= .005f;
            GameObject.Find("lemonAnim1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, grandertimer3);

            GameObject.Find("eggLemonFinal").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer2);
            
            // The eggs use grandertimer3 - .05, so they stay .05 more transparent than the lemon
            // and end near .045.
            GameObject.Find("EggInStand1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer3-.05f);
            GameObject.Find("EggInStand2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer3-.05f);
            GameObject.Find("EggInStand3").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer3-.05f);
            if (!GameObject.Find("Blending").audio.isPlaying)
            {
                GameObject.Find("Blending").audio.Play();
            }

            // End of the second blend: the table leaves, the oven returns and the oven state is
            // reset. Setting donemix2 here sends the next Bowlcome to the topping scene.
            if (grandertimer3 < .1f)
            {
				GameObject.Find("Blending").audio.Stop();
                granderstart1 = false;
                iTween.Stop(GameObject.Find("Grander1"));
                iTween.MoveTo(GameObject.Find("MixingScene"), iTween.Hash("x", 20, "time", 1f, "easeType", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash("x", -.5065122, "y", -.09656465, "time", 1f));
                Debug.Log("Game onside ");

                GameObject.Find("Mixture1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				iTween.ScaleTo(GameObject.Find("Bowl"), iTween.Hash("x", 1, "y", 1, "z", 0, "onComplete", "", "onCompleteTarget", this.gameObject, "time", 2f));
                
                // The bowl is parked at (10.5, -1.3); touchcookies later moves it from here into
                // the oven.
                GameObject.Find("Bowl").transform.position = new Vector2(10.5f, -1.3f);
                GameObject.Find("Ovenwindow").renderer.sortingOrder = 5;
                oventimer = 0;
                donemix2 = true;
                
                // Rewinding the oven window to frame 0 lets Cookiespan play the opening from its
                // start on the second bake.
                GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
            }

            
				
        }
		// First blend: grandertimer1 falls from 1 and drops below .1 after 181 frames, fading all
		// four poured ingredients together.
		if(granderstart)
		{
			grandertimer1-=.005f;
			GameObject.Find("GharmCrackermixture").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("KetchpAnim").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,grandertimer1);
			
			if(!GameObject.Find("Blending").audio.isPlaying)
			{
				GameObject.Find("Blending").audio.Play();
			}
			if(grandertimer1<.1f)
			{
				
				granderstart = false;	
				iTween.Stop(GameObject.Find("Grander"));
				
                // Keeps donemix2 false so the next oven trip still uses the mixing-table branch of
                // Bowlcome.
                donemix2 = false;
				
				iTween.MoveTo(GameObject.Find("MixingScene1"), iTween.Hash("x", 10, "time", 1f, "easeType", iTween.EaseType.linear));
				iTween.MoveTo(GameObject.Find("MixingScene"), iTween.Hash("x", 6.874362, "y", -1.6506, "time", 1f));
				
                // Pulses Bowllemon1 as the next thing to tap.
                Utils.ZoomInOutModifier(GameObject.Find("Bowllemon1"),.5f,1.1f,1.1f);
					
				GameObject.Find("Blending").audio.Stop();
			}
		}
	    // At .05 per frame, mixtureshow reaches .95 on frame 19 and 1.0 on frame 20. That passes
	    // .97 and unlocks the off button.
	    if(mixturestart)
		{
			mixturecounter-=.05f;
			mixtureshow+=.05f;
			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,mixturecounter);
			GameObject.Find("Mixture").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,mixtureshow);
			if(mixtureshow>.97f)
			{
				Offbutton = true;
				mixturestart = false;
			}
	    }
		// Crumb pour: after 195 frames biscutcounter is .975, past .97. The particles then stop,
		// the box leaves and the cheese pan starts pulsing.
		if(biscutparticalsystem.particleSystem.isPlaying && biscutparticalstop)
		{
			biscutcounter+=.005f;
			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,biscutcounter);
			if(biscutcounter>.97f)
			{
				biscutparticalsystem.particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("Biscut"), iTween.Hash("x",5f, "time", 0.5f));
                Utils.ZoomInOutModifier(GameObject.Find("PanMixtureChez"),.5f,1.1f,1.1f);
                // Clearing biscutparticalstop ends this block and unlocks chezbtn.
                biscutparticalstop = false;
			}
		}
	}
	/// <summary>
	/// Starts the chain Biscutpackup, Topdown, Rotatebox, startParticalsys. iTween calls each
	/// onComplete method by its string name on this object, so renaming a callback breaks the
	/// chain.
	/// </summary>
	public void Biscutpackup()
	{
		GameObject.Find("ClickSound").audio.Play();
		iTween.Stop(GameObject.Find("Biscut"));
		
		// Removing the tk2dButton stops later taps from restarting this step; the other step
		// handlers do the same for their own buttons.
		Destroy(GameObject.Find("Biscut").GetComponent<tk2dButton>());
		
		iTween.MoveTo(GameObject.Find("Biscut"), iTween.Hash("x", -.3, "y", 2.912347f, "time", 1f, "onComplete", "Topdown", "onCompleteTarget", this.gameObject));
		

	}
	public void Topdown()
	{
		iTween.MoveTo(GameObject.Find("Top"), iTween.Hash("x", .1770134f, "y", -3.126433f, "time", 1f, "onComplete", "Rotatebox", "onCompleteTarget", this.gameObject));
	}
	public void Rotatebox()
	{
		// Tilts the box; its completion starts the crumb particles.
		iTween.RotateTo(GameObject.Find("Biscut"), iTween.Hash("z",73.03394f, "speed", 80f, "time", 0.5f, "onComplete", "startParticalsys", "onCompleteTarget", this.gameObject));
	}
	public void startParticalsys()
	{
		biscutparticalsystem.particleSystem.Play();
	}
	
	/// <summary>
	/// Taps are ignored until the crumb fade has cleared biscutparticalstop.
	/// </summary>
	public void chezbtn()
	{
		if(!biscutparticalstop)
		{
				GameObject.Find("ClickSound").audio.Play();
			
			Destroy(GameObject.Find("PanMixtureChez").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("PanMixtureChez"));
			
			iTween.MoveTo(GameObject.Find("PanMixtureChez"), iTween.Hash("x", 0f, "y", 2.612347f, "time", 1f, "onComplete", "Rotateboxchez", "onCompleteTarget", this.gameObject));
		}
	}
	 public void Rotateboxchez()
	{
		iTween.RotateTo(GameObject.Find("PanMixtureChez"), iTween.Hash("z",73.03394f, "speed", 80f, "time", 0.5f, "onComplete", "chezfalldown", "onCompleteTarget", this.gameObject));
	}
	public void chezfalldown()
	{
		iTween.MoveTo(GameObject.Find("MixtureChez"), iTween.Hash("x", -1.3f, "y", .5, "time", 1f, "onComplete", "Topup", "onCompleteTarget", this.gameObject));
	}
	/// <summary>
	/// Enables the On button. MixtureChez is reparented under JugmixingScene so it moves with that
	/// scene when OfbtnUp slides it away.
	/// </summary>
	public void Topup()
	{
		Onbutton = true;
		Utils.ZoomInOutModifier(GameObject.Find("On"),.5f,1.1f,1.1f);
		GameObject.Find("MixtureChez").renderer.sortingOrder = 3;
		
		GameObject.Find("MixtureChez").transform.parent = GameObject.Find("JugmixingScene").transform;
		
		iTween.MoveTo(GameObject.Find("PanMixtureChez"), iTween.Hash("x", 10, "time", .5f));
		iTween.MoveTo(GameObject.Find("Top"), iTween.Hash("x", -1.1389227f, "y", 2, "time", .5f));
	}
	/// <summary>
	/// Runs once: Onbutton gates it, and the On button component is destroyed after the first tap.
	/// </summary>
	public void OnbtnUp()
	{
		if(Onbutton)
		{
			iTween.Stop(GameObject.Find("On"));
			GameObject.Find("Blending").audio.Play();
			Utils.ZoomInOutModifier(GameObject.Find("off"),.5f,1.1f,1.1f);
			
			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			GameObject.Find("MixtureChez").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			
			Destroy(GameObject.Find("On").GetComponent<tk2dButton>());
			
 			GameObject.Find("Mixture").GetComponent<tk2dSpriteAnimator>().Play();
			mixturestart = true;	
		}
	}

	/// <summary>
	/// Offbutton is only set after the mixture cross-fade. The jug scene slides out while the oven
	/// slides in, and Mix is shown as the mixed result.
	/// </summary>
	public void OfbtnUp()
	{
		if(Offbutton)
		{

			GameObject.Find("Blending").audio.Stop();
			
			iTween.Stop(GameObject.Find("off"));
			
			iTween.MoveTo(GameObject.Find("JugmixingScene"), iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "bowlrotate", "onCompleteTarget", this.gameObject));
			iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash("x", -.5065122, "y", -.09656465, "time", 1f));
			
			GameObject.Find("Mixture").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			GameObject.Find("Mix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			
			Destroy(GameObject.Find("off").GetComponent<tk2dButton>());

			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
	}
	/// <summary>
	/// Needs ketupdone, which is set when the ketchup pour starts. The cream spoon moves to the
	/// bowl and afterCreambowlpress shows the cream.
	/// </summary>
	public void BowlPressCream()
	{
        if (ketupdone)
        {
            GameObject.Find("ClickSound").audio.Play();
			
			Destroy(GameObject.Find("PanMixtureCream").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("PanMixtureCream"));
			
			SPoonCream.SetActive(true);
			iTween.MoveTo(SPoonCream, iTween.Hash("x", .29217f, "y", -1.5341167f, "time", 1f, "onComplete", "afterCreambowlpress", "onCompleteTarget", this.gameObject));
		}
	}
	public void afterCreambowlpress()
	{
		
		creamdone = true;
        Utils.ZoomInOutModifier(GameObject.Find("Bowllemon"),.5f,1.1f,1.1f);
		
		// Find works here because BowlPressCream activated this spoon first.
		GameObject.Find("SpoonButter").SetActive(false);
		
		GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// No gate: this first side-table step opens the order sugar, ketup, cream, oil. sugardone is
	/// set on tap, before the spoon arrives, so ketup works while the spoon is still moving.
	/// </summary>
	public void BowlPressSugar()
	{
		GameObject.Find("ClickSound").audio.Play();
		iTween.Stop(GameObject.Find("PanMixture"));
		Destroy(GameObject.Find("PanMixture").GetComponent<tk2dButton>());
        sugardone = true;
		
		Spoonshugar.SetActive(true);
		iTween.MoveTo(Spoonshugar, iTween.Hash("x", .29217f, "y", -1.5341167f, "time", 1f, "onComplete", "aftersugarbowlpress", "onCompleteTarget", this.gameObject));
	}
	public void aftersugarbowlpress()
	{
        Utils.ZoomInOutModifier(GameObject.Find("Ketchp"),.5f,1.1f,1.1f);
		GameObject.Find("SpoonShuguars").SetActive(false);
		GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// Needs creamdone. The chain moves, tilts and then pours the lemon bowl.
	/// </summary>
	public void Bowloilpress()
	{
        if (creamdone)
        {
            GameObject.Find("ClickSound").audio.Play();
            Destroy(GameObject.Find("Bowllemon").GetComponent<tk2dButton>());
            iTween.Stop(GameObject.Find("Bowllemon"));
            // The Hashtable literal carries the same arguments iTween.Hash would build.
            iTween.MoveTo(GameObject.Find("Bowllemon"), new Hashtable() { { "x", 0f }, { "y", .1 }, {"easeType",iTween.EaseType.linear}, { "time", .5f }, { "onComplete", "RotateOilbowl" }, { "onCompleteTarget", this.gameObject } });
        }
	}
	public void RotateOilbowl()
	{
        iTween.RotateTo(GameObject.Find("Bowllemon"), new Hashtable() { { "z", 75f }, { "speed", 80f }, { "time", 0.5f }, { "onComplete", "Fallafteroil1" }, { "onCompleteTarget", this.gameObject }, { "easeType", iTween.EaseType.linear } });
	}
	/// <summary>
	/// The lemon pour animation's completion, completeFall1, brings in the grinder. Reparenting
	/// under MixingScene1 makes the pour leave with that table.
	/// </summary>
	public void Fallafteroil1()
	{
		GameObject.Find("lemonAnim").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);	
		GameObject.Find("lemonAnim").transform.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("lemonAnim").transform.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall1;
		GameObject.Find("Lemon").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		GameObject.Find("lemonAnim").transform.parent = GameObject.Find("MixingScene1").transform;
	}
    public void ketup()
    {
        if (sugardone)
        {
            GameObject.Find("ClickSound").audio.Play();
            Destroy(GameObject.Find("Ketchp").GetComponent<tk2dButton>());
            iTween.Stop(GameObject.Find("Ketchp"));
            iTween.MoveTo(GameObject.Find("Ketchp"), iTween.Hash("x", .7f, "y", -.75, "easeType", iTween.EaseType.linear, "time", 0.5f, "onComplete", "ketupin", "onCompleteTarget", this.gameObject));
        }
	}
	public void ketupin()
	{
        iTween.RotateTo(GameObject.Find("Ketchp"), iTween.Hash("z", 75f, "speed", 80f, "time", 0.5f, "onComplete", "Fallafteroil3", "onCompleteTarget", this.gameObject, "easeType", iTween.EaseType.linear));
	}
	/// <summary>
	/// Setting ketupdone unlocks the cream step. KetchpAnim joins MixingScene1 so it leaves with
	/// that table.
	/// </summary>
	public void Fallafteroil3()
	{
		ketupdone = true;
		GameObject.Find("KetchpAnim").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);	
		GameObject.Find("KetchpAnim").transform.GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("KetchpAnim").transform.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall3;

		Utils.ZoomInOutModifier(GameObject.Find("PanMixtureCream"),.5f,1.1f,1.1f);
		GameObject.Find("KetchpAnim").transform.parent = GameObject.Find("MixingScene1").transform;
		
	}

    /// <summary>
    /// The signature matches tk2d's AnimationCompleted delegate; the arguments are unused.
    /// </summary>
    void completeFall1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        iTween.MoveTo(GameObject.Find("Bowllemon"), iTween.Hash("x", 10, "time", 1f, "easeType", iTween.EaseType.linear));
		
        iTween.MoveTo(GameObject.Find("Grander"), iTween.Hash("x", 1, "y", -1.1, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "GranderAnim", "onCompleteTarget", this.gameObject));
		
		
	}
	void completeFall3(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {

        iTween.MoveTo(GameObject.Find("Ketchp"), iTween.Hash("x", 10, "time", 1f, "easeType", iTween.EaseType.linear));
    }
    /// <summary>
    /// granderstart starts the first blend fade in Update. The looping tween repeats the grinder
    /// move until Update stops it.
    /// </summary>
    public void GranderAnim()
    {
        granderstart = true;
		iTween.MoveTo(GameObject.Find("Grander"), iTween.Hash("x", -.3, "y", -1.1, "easeType", iTween.EaseType.linear, "time", 1f, "looptype", iTween.LoopType.loop));

		
    }
    /// <summary>
    /// The same pattern for the second blend, with a faster .5 s loop driven by granderstart1.
    /// </summary>
    public void GranderAnim1()
    {
         granderstart1 = true;
		iTween.MoveTo(GameObject.Find("Grander1"), iTween.Hash("x", -.3, "y", -1.1, "easeType", iTween.EaseType.linear, "time", .5f, "looptype", iTween.LoopType.loop));

		
    }
	/// <summary>
	/// No flag check. The chain moves, tilts and pours Bowllemon1 into the main mixing scene.
	/// </summary>
	public void Bowloilpress1()
	{
        iTween.Stop(GameObject.Find("Bowllemon1"));
        GameObject.Find("ClickSound").audio.Play();
		Destroy(GameObject.Find("Bowllemon1").GetComponent<tk2dButton>());

        iTween.MoveTo(GameObject.Find("Bowllemon1"), iTween.Hash("x",.2f, "y",.2, "easeType", iTween.EaseType.linear, "time" , .5f , "onComplete" , "RotateOilbowl1" , "onCompleteTarget" , this.gameObject));
	}
    public void RotateOilbowl1()
    {
        iTween.RotateTo(GameObject.Find("Bowllemon1"), iTween.Hash("z",75f, "speed", 80f, "time", 0.5f, "onComplete", "Fallafteroil2", "onCompleteTarget", this.gameObject, "easeType", iTween.EaseType.linear));
    }
	public void Fallafteroil2()
	{
		iTween.ScaleTo(GameObject.Find("lemonAnim1"),iTween.Hash("x" , 1 , "y" , 1 , "z" , 1 , "onComplete" , "" , "onCompleteTarget", this.gameObject , "time" , 1f));
		GameObject.Find("lemonAnim1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("lemonAnim1").transform.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("lemonAnim1").transform.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall4;
        GameObject.Find("Lemon1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("lemonAnim1").transform.parent = GameObject.Find("MixingScene").transform;
	}
    /// <summary>
    /// Clearing cookiepartical1 unlocks the three egg buttons, which start pulsing here.
    /// </summary>
    void completeFall4(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        cookiepartical1 = false;

        iTween.MoveTo(GameObject.Find("Bowllemon1"), iTween.Hash("x", 10, "time", 1f, "easeType", iTween.EaseType.linear));
			
        Utils.ZoomInOutModifier(GameObject.Find("EggInStand1"),.5f,1.1f,1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("EggInStand2"),.5f,1.1f,1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("EggInStand3"),.5f,1.1f,1.1f);
    }
	/// <summary>
	/// Each egg button moves one egg into place. Its callback sets that egg's flag and plays its
	/// crack animation, and Update waits for all three flags.
	/// </summary>
	public void Egg1Btnup()
	{
        if (!cookiepartical1)
        {
            GameObject.Find("ClickSound").audio.Play();
            iTween.Stop(GameObject.Find("EggInStand1"));

            Destroy(GameObject.Find("EggInStand1").GetComponent<tk2dButton>());

            iTween.MoveTo(GameObject.Find("EggInStand1"), iTween.Hash("x", 0, "y", -1.302683f, "easeType", iTween.EaseType.linear, "time", .5f, "onComplete", "EggnimPlay", "onCompleteTarget", this.gameObject));
        }
	}

    public void Egg2Btnup()
    {
        if (!cookiepartical1)
        {
            GameObject.Find("ClickSound").audio.Play();
            iTween.Stop(GameObject.Find("EggInStand2"));

            Destroy(GameObject.Find("EggInStand2").GetComponent<tk2dButton>());

            iTween.MoveTo(GameObject.Find("EggInStand2"), iTween.Hash("x", 0, "y", -1.302683f, "easeType", iTween.EaseType.linear, "time", .5f, "onComplete", "EggnimPlay1", "onCompleteTarget", this.gameObject));
        }
    }
    public void Egg3Btnup()
    {
        if (!cookiepartical1)
        {
            GameObject.Find("ClickSound").audio.Play();
            iTween.Stop(GameObject.Find("EggInStand3"));

            Destroy(GameObject.Find("EggInStand3").GetComponent<tk2dButton>());

            iTween.MoveTo(GameObject.Find("EggInStand3"), iTween.Hash("x", 0, "y", -1.302683f, "easeType", iTween.EaseType.linear, "time", .5f, "onComplete", "EggnimPlay2", "onCompleteTarget", this.gameObject));
        }
    }

	public void EggnimPlay()
	{
        egg = true;

		GameObject.Find("EggInStand1").GetComponent<tk2dSpriteAnimator>().Play();
	}

    public void EggnimPlay1()
    {
		egg1 = true;

        GameObject.Find("EggInStand2").GetComponent<tk2dSpriteAnimator>().Play();
    }

    public void EggnimPlay2()
    {
		egg2 = true;

        GameObject.Find("EggInStand3").GetComponent<tk2dSpriteAnimator>().Play();
    }
		

	/// <summary>
	/// Opens the oven window. The handler is assigned with =, replacing BowlMove from an earlier
	/// bake, so opening leads to touchcookies.
	/// </summary>
	public void Cookiespan()
	{
 			GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();

       	 	GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = touchcookies;

	}
	

	void touchcookies(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
        // The bowl moves in over 1 s while shrinking to .4 over 2 s. The move's completion closes
        // the door.
        iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x",.2f,"y",.7650779f,"easeType", iTween.EaseType.linear,"time" , 1f , "onComplete" , "onvendoorclose" , "onCompleteTarget" , this.gameObject));
		iTween.ScaleTo(GameObject.Find("Bowl"),iTween.Hash("x" , .4 , "y" , .4 , "z" , 0 , "onComplete" , "" , "onCompleteTarget", this.gameObject , "time" , 2f));
	}
	/// <summary>
	/// Starts the bake timer in Update and shows the clock. A sorting order of 20 draws the window
	/// above the bowl, and BowlMove later lowers it to 4.
	/// </summary>
	public void onvendoorclose()
	{
		ovenclose = true;
		GameObject.Find("clock").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		clock.GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 20;
					
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
	}
	
    /// <summary>
    /// Adds EatScript to bg and sets the shared eat flag. The eat button is hidden afterwards.
    /// </summary>
    public void eatbtnup() 
	{
        GameObject.Find("ClickSound").audio.Play();
        GameObject.Find("bg").AddComponent<EatScript>();
		
        iTween.MoveTo(GameObject.Find("button"), iTween.Hash("x", 10f, "easeType", iTween.EaseType.linear, "time", 1f));
        GameManager.Instance.eat = true;

        eatButton.SetActive(false);
	}	
	
	public void Restart()
	{
		GameObject.Find("ClickSound").audio.Play();
		Application.LoadLevel(7);
	}
	
	/// <summary>
	/// Only the home path destroys InGameMusic; Restart and back leave it playing.
	/// </summary>
	public void Homebtn()
	{
		Application.LoadLevel(1);
		
		Destroy(GameObject.Find("InGameMusic"));
	}
	

	/// <summary>
	/// Brings the bowl back out at full scale; the scale tween's completion calls Bowlcome.
	/// </summary>
	void BowlMove(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) 
	{
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash("x",0, "y",-1.185592f, "easeType", iTween.EaseType.linear, "time" , 1f));
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 4;
        iTween.ScaleTo(GameObject.Find("Bowl"),iTween.Hash("x" , 1 , "y" , 1 , "z" , 0 , "time" , 1f , "onComplete" , "Bowlcome" , "onCompleteTarget" , this.gameObject ));
	}
	public void Bowlcome()
	{
        if (donemix2)
        {
            GameObject.Find("Nuggets").particleSystem.Play();

            iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "bowlrotate", "onCompleteTarget", this.gameObject));
            iTween.MoveTo(GameObject.Find("ToppingScene"), iTween.Hash("x", 4.5, "y", -4.05787, "time", 1f));
            // The ad state lives on GameManager and rotates over three finishes. With the flag
            // false, it just sets the flag. With the flag true and shuffle false, it shows a
            // Chartboost interstitial and sets shuffle. With both true, it shows the LeadBolt
            // interstitial and clears both.
            if (GameManager.Instance.MenuAdsFlag)
            {
                if (!GameManager.Instance.MenuAdsShuffle)
                {
                    ChartboostSDK.Chartboost.showInterstitial(CBLocation.Default);
                    GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
                }
                else
                {
                    GameManager.Instance.loadADObj();
                    GameManager.Instance.obj.Call("showLeadBoltInterstitial");
                    GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
                    GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
                }
            }
            else
            {
                GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
            }
			
			GameObject.Find("CompleteSound").audio.Play();
			
            // Hides Back once the recipe is complete.
            Back.SetActive(false);
        }
        else
        {
        
            // First oven trip: the oven leaves, the side mixing table arrives and PanMixture
            // pulses to start the sugar step.
            iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "bowlrotate", "onCompleteTarget", this.gameObject));
            iTween.MoveTo(GameObject.Find("MixingScene1"), iTween.Hash("x", 2.525042, "y", -2.184936, "time", 1f));
			
            Utils.ZoomInOutModifier(GameObject.Find("PanMixture"),.5f,1.1f,1.1f);
        }
	}
	/// <summary>
	/// Loads level 2, the same target as Escape on Android.
	/// </summary>
	public void back()
	{
		Application.LoadLevel(2);
	}
}
