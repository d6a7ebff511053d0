/*
 * Runs one scene of a step-by-step cooking sequence. Taps on tk2dButtons and a spoon inside a
 * screen box move the player through cutting, mixing, stove, pouring, blending and oven steps, and
 * each step marks the next object with Utils.ZoomInOutModifier. Control passes through chains of
 * iTween moves whose onComplete names the next method, through tk2dSpriteAnimator
 * AnimationCompleted handlers, and through boolean flags that Update polls every frame. Many tap
 * handlers first check a flag set by the step before, so taps out of order do nothing. Update also
 * runs several frame-counted timers that fade sprites and end a step after about two hundred
 * frames. The last step adds an EatScript and runs the interstitial rotation kept in GameManager.
 */
using UnityEngine;

public class OrangeScript : MonoBehaviour {
	/// <summary>
	/// Spoon objects found in Start and kept inactive until BowlPressSugar or BowlPressCream
	/// activates and moves them.
	/// </summary>
	GameObject Spoonshugar;
	GameObject SPoonCream;
	GameObject choclateparticalsystem;
	GameObject clock;
	GameObject eatButton;
	GameObject back1;
	/// <summary>
	/// Set as the first, second and third orange pieces are handled. The first two are set when
	/// Orange and Orange1 are tapped; the third is set only in Cuttingdone, once the last piece
	/// reaches its plate. Update leaves the cutting step when all three are true.
	/// </summary>
	bool orange1check ; 
	bool orange2check; 
	bool orange3check;
	/// <summary>
	/// These start true and are cleared the first time their step runs, so Update's matching block
	/// fires only once: orangedone for the scene change after cutting, shugardone for the first
	/// spoon drop, shugarmixdone for the end of mixing.
	/// </summary>
	bool orangedone = true;
	bool shugardone = true;
	bool shugarmixdone = true;
	/// <summary>
	/// Set by animation or tween callbacks and read as preconditions. The spoon mix needs jugdone
	/// and oildone, GharamCharacker needs sugardone, and chezbtnpress needs creamdone.
	/// </summary>
	bool jugdone;
	bool oildone;
	bool firetrue;
	bool sugardone;
	bool creamdone;
	/// <summary>
	/// One flag per egg, each set when that egg's animation starts. Update needs all three before
	/// it pulses the cream bowl.
	/// </summary>
	bool egg;
	bool egg1;
	bool egg2;
	/// <summary>
	/// Stays true while the chocolate pour runs. Update clears it when the pour ends, and clearing
	/// it unlocks the three egg buttons.
	/// </summary>
	bool cookiepartical1 = true;
	bool granderstart;
	/// <summary>
	/// ovenclose keeps the bake timer in Update running until it is cleared. ovendone starts the
	/// tabpan count once the stove knob is pressed.
	/// </summary>
	bool ovenclose ;
	bool ovendone;
	/// <summary>
	/// True until all three eggs are in. Update clears it when it pulses PanMixtureCream, and
	/// BowlPressCream works only once it is false.
	/// </summary>
	bool alleggdone = true;
	bool tabonpan;
	bool Allmixturedone;
	bool sugharspoondone;
	/// <summary>
	/// Set together with oildone in OilAfter and checked by Juggpress, so the jug cannot pour
	/// before the oil has.
	/// </summary>
	bool oildoneinscene;
	GameObject indicationhand1;
	GameObject shugarinspoon;
	
	/// <summary>
	/// Alpha of the jug, the oil and the bowl sugar during the spoon mix. Each counted move lowers
	/// it by 0.006 from 1, and allmixture rises by the same amount. The mix ends when it drops
	/// below 0.01.
	/// </summary>
	float shugarcounter = 1f;
	float allmixture;
	/// <summary>
	/// The last spoon position that was counted. A frame counts only when both coordinates differ
	/// from these, so a spoon held still adds nothing.
	/// </summary>
	float currentshugary;
	float currentshugarx;
	/// <summary>
	/// Frame-counted timers, each grown by 0.005 per Update. A 0.97 threshold is passed after about
	/// 195 frames, so the real time depends on the frame rate.
	/// </summary>
	float firetime;
	float cookiecounter;
	float grandertimer;
	/// <summary>
	/// Starts at 1 and falls while grandertimer rises, so the blend fades the separate layers out
	/// as Allimixture fades in.
	/// </summary>
	float grandertimer1 = 1f;
	float oventimer;
	float oventaketime;
	float tabpan;
	GameObject spoonin;
	// Use this for initialization
	void Start () {
		// Records this scene's number on the shared GameManager and clears its eat flag.
		GameManager.Instance.i_SceneNo = 8;
		// These objects are looked up once and cached. The rest of the code looks most objects up
		// by name on each use, so renaming a scene object makes Find return null and the member
		// access after it throw.
		spoonin= GameObject.Find("spoonsugar");
		shugarinspoon = GameObject.Find("Suguarwithspoon");
		GameManager.Instance.eat = false;
		SPoonCream = GameObject.Find("SpoonButter");
		Spoonshugar = GameObject.Find("SpoonShuguars");
		choclateparticalsystem = GameObject.Find("Choclate");
		
		// Each of these sprites starts fully transparent. Later steps fade or switch it in by
		// setting the alpha of its colour.
		GameObject.Find("Allmixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("GharmCrackermixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("Allimixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("FallAllmixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("FallMixtureOil").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("FallMixtureOil1").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		clock = GameObject.Find("clock");
		indicationhand1 = GameObject.Find("IndicationHand");
		eatButton = GameObject.Find("EatbtnUp");
		back1 = GameObject.Find("Back");
		// The spoons stay inactive until their bowl is tapped. GameObject.Find does not return
		// inactive objects, which is why they must be cached above before this.
		SPoonCream.SetActive(false);
		Spoonshugar.SetActive(false);
		// The chocolate particles draw at sorting order 30 and are stopped, so StartAnimationPour
		// decides when they start. Update treats isPlaying as the start signal for the pour.
		choclateparticalsystem.renderer.sortingOrder = 30 ;
		choclateparticalsystem.particleSystem.Stop();
		// Hidden until onvendoorclose shows it for the bake.
		clock.SetActive(false);
		// Prepares GameManager's obj and calls its showAlert method on it.
		GameManager.Instance.loadADObj();
		GameManager.Instance.obj.Call("showAlert");
		eatButton.SetActive(true);
		// Start and end are the same point, so the hint hand is shown but its ping-pong tween does
		// not move it. Orange hides it again.
		indicationhand(0.3075455f,-1.220379f,0.3075455f,-1.220379f);
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape. GetKey is true on every frame it is held, so
		// scene 2 is requested repeatedly until the load happens.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape) )
			{
				Application.LoadLevel(2);
			}
		}
		// After the knob is pressed, tabpan counts about 195 frames. Then the pan is pulsed once
		// and tabonpan is set, which Panlemonpress waits for.
		if(ovendone)
		{
			tabpan+=0.005f;
			if(tabpan>0.97 && !tabonpan)
			{
				Utils.ZoomInOutModifier(GameObject.Find("PanonStove"),0.5f,1.1f,1.1f,0);
				tabonpan = true;
			}
		}
		// Bake timer. The Time sound is restarted whenever it stops while oventimer counts. Past
		// 0.97 the sound and clock stop, the clock hides, Nuggets particles play and the oven
		// window animation runs again.
		if(ovenclose)
			{
			oventimer +=0.005f;
			if(!GameObject.Find("Time").audio.isPlaying)
			{
				GameObject.Find("Time").audio.Play();
			}
				if(oventimer > 0.97)
			{
				GameObject.Find("Time").audio.Stop();
				clock.GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("Nuggets").particleSystem.Play();
				clock.SetActive(false);
				ovenclose = false;
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();
				// Assigning with = replaces touchcookies, which Cookiespan set on the same
				// animator. This second run of the window animation therefore leads to BowlMove
				// instead of another move into the oven.
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = BowlMove;
			}
		}
		// Fires once, when all three egg flags are set. Clearing alleggdone both stops repeats and
		// unlocks BowlPressCream.
		if(egg && egg1 && egg2 && alleggdone)
		{
			Utils.ZoomInOutModifier(GameObject.Find("PanMixtureCream"),0.5f,1.1f,1.1f,0);
			alleggdone = false;
		}
		// Blend step. Each frame the separate layers lose 0.005 alpha and Allimixture gains the
		// same. After about 199 frames grandertimer passes 0.99: the looping Grander tween stops,
		// MixingScene1 slides out, InpanMixingScene slides in and BowlInsideAll is pulsed.
		if(granderstart)
		{
			grandertimer += 0.005f;
			grandertimer1 -= 0.005f;
			if(!GameObject.Find("Blending").audio.isPlaying)
			{
				GameObject.Find("Blending").audio.Play();
			}
			GameObject.Find("GharmCrackermixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1);
			GameObject.Find("Allimixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer);
			// The eggs use 0.01 less alpha than the other layers, so they fade out slightly ahead
			// of them.
			GameObject.Find("EggInStand1").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1-0.01f);
			GameObject.Find("EggInStand2").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1-0.01f);
			GameObject.Find("EggInStand3").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,grandertimer1-0.01f);

			if(grandertimer > 0.99)
			{
				granderstart = false;
				iTween.Stop(GameObject.Find("Grander"));
				GameObject.Find("Blending").audio.Stop();
				iTween.MoveTo(GameObject.Find("MixingScene1"),iTween.Hash("x",10,"easeType",iTween.EaseType.easeInBack,"time",1,"onComplete","bowlrotate","onCompleteTarget",gameObject));
				iTween.MoveTo(GameObject.Find("InpanMixingScene"),iTween.Hash("x",0.03424126,"y",-2.055503,"time",1));
				Utils.ZoomInOutModifier(GameObject.Find("BowlInsideAll"),0.5f,1.1f,1.1f,0);
			}
		}
		// Pour step. It runs only while the chocolate particles play and cookiepartical1 is still
		// set. The cracker mixture alpha starts at 0.2 and climbs with cookiecounter. After about
		// 195 frames the particles stop, the cracker slides off and the three eggs are pulsed.
		if(choclateparticalsystem.particleSystem.isPlaying && cookiepartical1)
		{
			cookiecounter+=0.005f;
			GameObject.Find("GharmCrackermixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,cookiecounter+0.2f);

			if(cookiecounter > 0.97)
			{
				cookiepartical1 = false;
				choclateparticalsystem.particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("GharamCracker"),iTween.Hash("x",5,"time",0.5));
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand1"),0.5f,1.1f,1.1f,0);
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand2"),0.5f,1.1f,1.1f,0);
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand3"),0.5f,1.1f,1.1f,0);
			}
		}
		// The stove fire animation stops once firetime passes 0.97. firetrue stays set, so Stop is
		// called again on every later frame.
		if(firetrue)
		{
			firetime+=0.005f;
			if(firetime>0.97)
			{
				GameObject.Find("Stovefire").GetComponent<tk2dSpriteAnimator>().Stop();
			}
		}
		// Leaves cutting once all three pieces are done. The MixingScene tween's onComplete starts
		// the mixing hint hand.
		if(orange1check && orange2check && orange3check && orangedone)
		{
			iTween.MoveTo(GameObject.Find("CuttingScene"),iTween.Hash("x",10,"time",1));
			iTween.MoveTo(GameObject.Find("MixingScene"),iTween.Hash("x",1,"y",-2,"time",1,"onComplete","indicationhandmix","onCompleteTarget",gameObject));
			orangedone = false;
		}
		// First spoon drop. This class only reads spoonin's position. The spoon is over the bowl
		// when x is strictly between -1.472345 and 0.8224286 and y is strictly between -3.452449
		// and -2.330943. On the first frame inside that box, the sugar shows in the bowl, the
		// spoonful hides, the hint ends and Oil is pulsed.
		if(spoonin.transform.position.x  > -1.472345)
		{
			if(spoonin.transform.position.x<0.8224286)
			{
				if(spoonin.transform.position.y > -3.452449 )
				{
					if( spoonin.transform.position.y < -2.330943  && shugardone)
					{
						shugardone = false;
						GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
						shugarinspoon.SetActive(false);
						Utils.ZoomInOutModifier(GameObject.Find("Oil"),0.5f,1.1f,1.1f,0);
						sugharspoondone = true;
						indicationhandend();
					}
				}
			}
		} 
		// Mixing uses the same box, but only after the first drop and after both oil and jug have
		// poured. Each frame in which the spoon moved in both x and y cross-fades jug, oil and
		// bowl sugar into Allmixture. From 1, about 166 such frames take shugarcounter below 0.01;
		// then the spoon hides, MixingScene slides out, StoveScene slides in and the oven knob is
		// pulsed.
		if(spoonin.transform.position.x > -1.472345f)
		{
			if( spoonin.transform.position.x<0.8224286)
			{
				if(spoonin.transform.position.y>-3.452449)
				{
					if(spoonin.transform.position.y<-2.330943 && shugarmixdone && !shugardone && oildone && jugdone)
					{
							Debug.Log("inside the condtion");
							if(spoonin.transform.position.y != currentshugary)
							{
								if(spoonin.transform.position.x != currentshugarx)
								{
									currentshugary = spoonin.transform.position.y;
									currentshugarx = spoonin.transform.position.x;
									shugarcounter -= 0.006f;
									allmixture += 0.006f;
									GameObject.Find("Jugg").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,shugarcounter);
									GameObject.Find("Oil").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,shugarcounter);
									GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,shugarcounter);
									GameObject.Find("Allmixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,allmixture);
									if(shugarcounter < 0.01)
									{
										shugarmixdone = false;
										spoonin.SetActive(false);
										iTween.MoveTo(GameObject.Find("MixingScene"),iTween.Hash("x",10,"easeType",iTween.EaseType.easeInBack,"time",1));
										iTween.MoveTo(GameObject.Find("StoveScene"),iTween.Hash("x",-0.4f,"y",-2.2f,"time",1));
										Utils.ZoomInOutModifier(GameObject.Find("ovenbtn"),0.5f,1.1f,1.1f,0);
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Tap handler for the first piece. It hides the hint, sets the piece's flag and removes its
	/// button so a second tap cannot restart the chain. It then raises the piece's draw order and
	/// moves it to the board. iTween invokes each onComplete by name on this object (KnifeCutt,
	/// then afterKnifeCutt), so renaming one of these methods breaks the chain without a compile
	/// error.
	/// </summary>
	public void Orange()
	{
		indicationhandend();
		orange1check=true;
		Destroy(GameObject.Find("Orang").GetComponent<tk2dButton>());
		GameObject.Find("Orang").renderer.sortingOrder = 5;
		iTween.MoveTo(GameObject.Find("Orang"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","KnifeCutt","onCompleteTarget",gameObject));
	}
	public void KnifeCutt()
	{
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","afterKnifeCutt","onCompleteTarget",gameObject));
	}
	public void afterKnifeCutt()
	{
		// The knife bobs between y -2.593215 and -2.093215 in a ping-pong loop while the piece's
		// cut animation plays. The loop runs until the completion handler stops it.
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.093215f,"time",0.9,"onComplete","","onCompleteTarget",gameObject,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("Orang").GetComponent<tk2dSpriteAnimator>().Play();
		// The handler is assigned, not added, so it replaces any earlier handler on this animator.
		GameObject.Find("Orang").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OrangeComplete;
	}
	/// <summary>
	/// Ends the first cut. It stops the knife loop and moves the knife aside, and the move's
	/// onComplete slides the piece to its plate. It then makes Orang1 a button that sends Orange1
	/// to the OrangeScene object, so the second piece can be tapped only after the first is cut.
	/// </summary>
	void OrangeComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.Stop(GameObject.Find("Knife"));
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",1.763841,"y",-2.595316f,"time",1,"onComplete","OrangeinPlate","onCompleteTarget",gameObject));
		GameObject.Find("Orang1").AddComponent<tk2dButton>();
		GameObject.Find("Orang1").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.camera;
		GameObject.Find("Orang1").GetComponent<tk2dButton>().targetObject = GameObject.Find("OrangeScene");
		GameObject.Find("Orang1").GetComponent<tk2dButton>().messageNameTU = "Orange1";
		
	}
	public void OrangeinPlate()
	{
		iTween.MoveTo(GameObject.Find("Orang"),iTween.Hash("x",-1.33548,"y",-0.8393135,"time",1));
	}
	/// <summary>
	/// Second piece; its flag is orange2check. It follows the same chain as the first, and
	/// OrangeComplete1 turns Orang2 into the next button.
	/// </summary>
	public void Orange1()
	{
		orange2check=true;
		GameObject.Find("Orang1").renderer.sortingOrder = 5;
		Destroy(GameObject.Find("Orang1").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("Orang1"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","KnifeCutt1","onCompleteTarget",gameObject));
	}
	public void KnifeCutt1()
	{
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","afterKnifeCutt1","onCompleteTarget",gameObject));
	}
	public void afterKnifeCutt1()
	{
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.093215f,"time",0.9,"onComplete","","onCompleteTarget",gameObject,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("Orang1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Orang1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OrangeComplete1;
	}
	void OrangeComplete1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.Stop(GameObject.Find("Knife"));
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",1.763841,"y",-2.595316f,"time",1,"onComplete","OrangeinPlate1","onCompleteTarget",gameObject));
		GameObject.Find("Orang2").AddComponent<tk2dButton>();
		GameObject.Find("Orang2").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.camera;
		GameObject.Find("Orang2").GetComponent<tk2dButton>().targetObject = GameObject.Find("OrangeScene");
		GameObject.Find("Orang2").GetComponent<tk2dButton>().messageNameTU = "Orange2";
	}
	public void OrangeinPlate1()
	{
		iTween.MoveTo(GameObject.Find("Orang1"),iTween.Hash("x",-0.73548,"y",-1.1393135,"time",1));
	}
	/// <summary>
	/// Third piece. Its tap sets no flag; orange3check waits for Cuttingdone, so Update changes
	/// scene only after the last plate move ends.
	/// </summary>
	public void Orange2()
	{
		GameObject.Find("Orang2").renderer.sortingOrder = 5;
		Destroy(GameObject.Find("Orang2").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("Orang2"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","KnifeCutt2","onCompleteTarget",gameObject));
	}
	public void KnifeCutt2()
	{
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.593215f,"time",1,"onComplete","afterKnifeCutt2","onCompleteTarget",gameObject));
	}
	public void afterKnifeCutt2()
	{
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",0,"y",-2.093215f,"time",0.9,"onComplete","","onCompleteTarget",gameObject,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("Orang2").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Orang2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OrangeComplete2;
	}
	/// <summary>
	/// Unlike the first two handlers, this one makes no further button, because this is the last
	/// piece.
	/// </summary>
	void OrangeComplete2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.Stop(GameObject.Find("Knife"));
		iTween.MoveTo(GameObject.Find("Knife"),iTween.Hash("x",1.763841,"y",-2.595316f,"time",1,"onComplete","OrangeinPlate2","onCompleteTarget",gameObject));
	}
	public void OrangeinPlate2()
	{
		iTween.MoveTo(GameObject.Find("Orang2"),iTween.Hash("x",-0.93548,"y",-1.2393135,"time",1,"onComplete","Cuttingdone","onCompleteTarget",gameObject));
	}
	public void Cuttingdone()
	{
		orange3check=true;
	}
	/// <summary>
	/// A jug tap does nothing until OilAfter sets oildoneinscene. After that the tap stops the
	/// jug's pulse, removes its button, moves it over the bowl at scale 1 and then plays its pour.
	/// </summary>
	public void Juggpress()
	{
		if(oildoneinscene)
		{
			iTween.Stop(GameObject.Find("Jugg"));
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("Jugg").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("Jugg"),iTween.Hash("x",0.29217f,"y",-1.9341167f,"time",1,"onComplete","afterjuggpress","onCompleteTarget",gameObject));
			iTween.ScaleTo(GameObject.Find("Jugg"),iTween.Hash("x",1,"y",1,"z",1));
		}
	}
	public void afterjuggpress()
	{
		GameObject.Find("Jugg").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("PouringSound").audio.Play();
		GameObject.Find("Jugg").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = JuggAfter;
		
		
	}
	/// <summary>
	/// Sets jugdone, the last condition the spoon-mix block in Update waits for.
	/// </summary>
	void JuggAfter(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		jugdone = true;
	}
	/// <summary>
	/// Oil taps are ignored until the first spoon drop sets sugharspoondone.
	/// </summary>
	public void oilscene()
	{
		if(sugharspoondone)
		{
			Destroy(GameObject.Find("Oil").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("Oil"));
			iTween.MoveTo(GameObject.Find("Oil"),iTween.Hash("x",0.29217f,"y",-2.5341167f,"time",1,"onComplete","afteroil","onCompleteTarget",gameObject));
		}
	}
	public void afteroil()
	{
		GameObject.Find("Oil").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Oil").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OilAfter;
		
	}
	/// <summary>
	/// Marks the oil as poured, for the mix through oildone and for the jug tap through
	/// oildoneinscene, and pulses the jug as the next target.
	/// </summary>
	void OilAfter(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		oildone = true;
		Utils.ZoomInOutModifier(GameObject.Find("Jugg"),0.5f,1.1f,1.1f,0);
		oildoneinscene = true;
	}
	/// <summary>
	/// Stove knob. It sets ovendone at once, so Update's tabpan count starts before the knob
	/// finishes its 90 degree turn. The turn ends in Startfire, which plays the fire animation and
	/// starts firetime.
	/// </summary>
	public void Ovenbtnpress()
	{
		ovendone = true;
		iTween.Stop(GameObject.Find("ovenbtn"));
		GameObject.Find("Fire").audio.Play();
		GameObject.Find("ClickSound").audio.Play();
		Destroy(GameObject.Find("ovenbtn").GetComponent<tk2dButton>());
		iTween.RotateTo(GameObject.Find("ovenbtn"),iTween.Hash("z",90,"speed",80,"time",0.5,"onComplete","Startfire","onCompleteTarget",gameObject));
	}
	public void Startfire()
	{
		firetrue = true;
		GameObject.Find("Stovefire").GetComponent<tk2dSpriteAnimator>().Play();
		
	}
	  
	/// <summary>
	/// Sugar bowl tap in MixingScene1. It activates the cached spoon and moves it over the bowl,
	/// and destroying the bowl's button makes the tap work only once.
	/// </summary>
	public void BowlPressSugar()
	{
		Spoonshugar.SetActive(true);
		GameObject.Find("ClickSound").audio.Play();
		iTween.Stop(GameObject.Find("PanMixture"));
		Destroy(GameObject.Find("PanMixture").GetComponent<tk2dButton>());
		iTween.MoveTo(Spoonshugar,iTween.Hash("x",0.29217f,"y",-1.5341167f,"time",1,"onComplete","aftersugarbowlpress","onCompleteTarget",gameObject));
	}
	/// <summary>
	/// Marks the sugar as added, which unlocks GharamCharacker. Find can reach SpoonShuguars here
	/// because BowlPressSugar activated it.
	/// </summary>
	public void aftersugarbowlpress()
	{
		sugardone = true;
		Utils.ZoomInOutModifier(GameObject.Find("GharamCracker"),0.5f,1.1f,1.1f,0);
		GameObject.Find("SpoonShuguars").SetActive(false);
		GameObject.Find("Suguarmix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// Cream taps work only after Update has cleared alleggdone, that is, once all three eggs are
	/// in.
	/// </summary>
	public void BowlPressCream()
	{
	if(!alleggdone)
		{
		GameObject.Find("ClickSound").audio.Play();
		
		Destroy(GameObject.Find("PanMixtureCream").GetComponent<tk2dButton>());
		iTween.Stop(GameObject.Find("PanMixtureCream"));
		SPoonCream.SetActive(true);
		iTween.MoveTo(SPoonCream,iTween.Hash("x",0.29217f,"y",-1.5341167f,"time",1,"onComplete","afterCreambowlpress","onCompleteTarget",gameObject));
	}
	}
	public void afterCreambowlpress()
	{
		creamdone = true;
		Utils.ZoomInOutModifier(GameObject.Find("PanMixtureChez"),0.5f,1.1f,1.1f,0);
		GameObject.Find("SpoonButter").SetActive(false);
		GameObject.Find("Creammix").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// The click sound plays on every tap, but the pour waits for sugardone. The cracker then
	/// moves, tilts to 75 degrees, and StartAnimationPour starts the particles that Update watches.
	/// </summary>
	public void GharamCharacker()
	{
		GameObject.Find("ClickSound").audio.Play();
		if(sugardone)
		{
			Destroy(GameObject.Find("GharamCracker").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("GharamCracker"));
			iTween.MoveTo(GameObject.Find("GharamCracker"),iTween.Hash("x",0.59217f,"y",-1.0341167f,"time",1,"onComplete","Gharamrotate","onCompleteTarget",gameObject));
		}
	}
	public void Gharamrotate()
	{
		iTween.RotateTo(GameObject.Find("GharamCracker"),iTween.Hash("z",75,"speed",80,"time",0.5,"onComplete","StartAnimationPour","onCompleteTarget",gameObject));
	}
	public void StartAnimationPour()
	{
		choclateparticalsystem.particleSystem.Play();
	}
	/// <summary>
	/// Egg taps are accepted only after the pour ends and clears cookiepartical1. Each egg drops to
	/// y -1.402683, and its onComplete sets its own flag and plays its animation, so the three can
	/// be tapped in any order.
	/// </summary>
	public void Egg1Btnup()
	{
		
		if(!cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("EggInStand1").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("EggInStand1"));
			iTween.MoveTo(GameObject.Find("EggInStand1"),iTween.Hash("x",0,"y",-1.402683f,"easeType",iTween.EaseType.easeInBack,"time",0.5,"onComplete","EggnimPlay","onCompleteTarget",gameObject));
		}
	}
	public void Egg2Btnup()
	{
		
		if(!cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("EggInStand2").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("EggInStand2"));
			iTween.MoveTo(GameObject.Find("EggInStand2"),iTween.Hash("x",0,"y",-1.402683f,"easeType",iTween.EaseType.easeInBack,"time",0.5,"onComplete","EggnimPlay1","onCompleteTarget",gameObject));
		}
	}
	public void Egg3Btnup()
	{
		
		if(!cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("EggInStand3").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("EggInStand3"));
			iTween.MoveTo(GameObject.Find("EggInStand3"),iTween.Hash("x",0,"y",-1.402683f,"easeType",iTween.EaseType.easeInBack,"time",0.5,"onComplete","EggnimPlay2","onCompleteTarget",gameObject));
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
	/// A PanMixtureChez tap works only after creamdone. It hides MixtureChez, shows Chez and brings
	/// the Grander in; that move's onComplete, GranderAnim, starts the blend.
	/// </summary>
	public void chezbtnpress()
	{
		if(creamdone)
		{
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("PanMixtureChez").GetComponent<tk2dButton>());
			iTween.Stop(GameObject.Find("PanMixtureChez"));
			GameObject.Find("MixtureChez").SetActive(false);
			GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
			iTween.MoveTo(GameObject.Find("Grander"),iTween.Hash("x",1,"y",-1.1,"time",1,"onComplete","GranderAnim","onCompleteTarget",gameObject,"easeType",iTween.EaseType.easeInBack));
		}
	}
	/// <summary>
	/// Sets granderstart for Update and loops the Grander from x 1 to -0.3 and back until Update
	/// stops it.
	/// </summary>
	public void GranderAnim()
	{
		granderstart = true;
		iTween.MoveTo(GameObject.Find("Grander"),iTween.Hash("x",-0.3,"y",-1.1,"easeType",iTween.EaseType.easeInBack,"time",1,"looptype",iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Sets Allmixturedone, which Bowloilpress requires, then moves the bowl, tilts it in
	/// Rotatethebowl and pours it in Fallafteroil.
	/// </summary>
	public void Bowlallmixpress()
	{
		GameObject.Find("ClickSound").audio.Play();
		iTween.Stop(GameObject.Find("BowlInsideAll"));
		
		Allmixturedone = true;
		
		Destroy(GameObject.Find("BowlInsideAll").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("BowlInsideAll"),iTween.Hash("x",-0.5,"y",-0.4,"time",0.5,"onComplete","Rotatethebowl","onCompleteTarget",gameObject));
	}
	public void Rotatethebowl()
	{
		iTween.RotateTo(GameObject.Find("BowlInsideAll"),iTween.Hash("z",75,"speed",80,"time",0.5,"onComplete","Fallafteroil","onCompleteTarget",gameObject));
	}
	/// <summary>
	/// Shows and plays the falling mixture, hides the bowl contents and pulses Bowllemon.
	/// FallAllmixture is reparented under InpanMixingScene so that it leaves with that scene when
	/// completeFall1 slides the scene away.
	/// </summary>
	public void Fallafteroil()
	{
		iTween.ScaleTo(GameObject.Find("FallAllmixture"),iTween.Hash("x",1,"y",1,"z",1,"onComplete","","onCompleteTarget",gameObject,"time",1));
		GameObject.Find("FallAllmixture").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("FallAllmixture").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("FallAllmixture").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall;
		GameObject.Find("Allmixturesinside").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		GameObject.Find("FallAllmixture").transform.parent = GameObject.Find("InpanMixingScene").transform;
		Utils.ZoomInOutModifier(GameObject.Find("Bowllemon"),0.5f,1.1f,1.1f,0);
	}
	/// <summary>
	/// Works only after Bowlallmixpress. The chain through RotateOilbowl, Fallafteroil1 and
	/// completeFall1 pours the bowl into the pan and then brings in the Oven.
	/// </summary>
	public void Bowloilpress()
	{
		if(Allmixturedone)
		{
			iTween.Stop(GameObject.Find("Bowllemon"));
			GameObject.Find("ClickSound").audio.Play();
			Destroy(GameObject.Find("Bowllemon").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("Bowllemon"),iTween.Hash("x",-0.4f,"y",-0.6,"time",0.6f,"onComplete","RotateOilbowl","onCompleteTarget",gameObject,"easeType",iTween.EaseType.easeInBack));
		}
	}
	public void RotateOilbowl()
	{
		iTween.RotateTo(GameObject.Find("Bowllemon"),iTween.Hash("z",75,"speed",80,"time",0.5,"onComplete","Fallafteroil1","onCompleteTarget",gameObject,"easeType",iTween.EaseType.easeInBack));
	}
	public void Fallafteroil1()
	{
		iTween.ScaleTo(GameObject.Find("FallMixtureOil"),iTween.Hash("x",1,"y",1,"z",1,"onComplete","","onCompleteTarget",gameObject,"time",1));
		GameObject.Find("FallMixtureOil").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("FallMixtureOil").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("FallMixtureOil").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall1;
		GameObject.Find("OilAnim").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		// Reparented for the same reason as FallAllmixture: it moves out with InpanMixingScene.
		GameObject.Find("FallMixtureOil").transform.parent = GameObject.Find("InpanMixingScene").transform;
	}
	/// <summary>
	/// Runs when the fall animation ends and sends the emptied bowl off to x 10.
	/// </summary>
	void completeFall(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("BowlInsideAll"),iTween.Hash("x",10,"time",1,"easeType",iTween.EaseType.easeInBack));
	}
	void completeFall1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("InpanMixingScene"),iTween.Hash("x",10,"easeType",iTween.EaseType.easeInBack,"time",1,"onComplete","","onCompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("Oven"),iTween.Hash("x",-0.476258,"y",-0.1445687,"time",1));
		iTween.MoveTo(GameObject.Find("Bowllemon"),iTween.Hash("x",10,"time",1,"easeType",iTween.EaseType.easeInBack));
	}
	/// <summary>
	/// Pan taps need tabonpan from Update. The tap stops the fire sound and moves the pan, then
	/// tilts it to 40 degrees in 0.01 s before the falling oil animation plays.
	/// </summary>
	public void Panlemonpress()
	{
		if(tabonpan)
		{
			iTween.Stop(GameObject.Find("PanonStove"));
			GameObject.Find("ClickSound").audio.Play();
			GameObject.Find("Fire").audio.Stop();
			Destroy(GameObject.Find("PanonStove").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("PanonStove"),iTween.Hash("x",0.8,"y",-0.4,"time",1,"onComplete","rotatepan","onCompleteTarget",gameObject));
		}
	}
	public void rotatepan()
	{
		iTween.RotateTo(GameObject.Find("PanonStove"),iTween.Hash("z",40,"onComplete","fallAnimOil","onCompleteTarget",gameObject,"time",0.01));
	}
	public void fallAnimOil()
	{
		GameObject.Find("FallMixtureOil1").transform.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		GameObject.Find("FallMixtureOil1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("FallMixtureOil1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeFall2;
	}
	/// <summary>
	/// After the pour, FallMixtureOil1 is parented to StoveScene so it leaves with that scene. The
	/// pan and stove slide out, MixingScene1 slides in and PanMixture is pulsed for BowlPressSugar.
	/// </summary>
	void completeFall2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		
		GameObject.Find("FallMixtureOil1").transform.parent = GameObject.Find("StoveScene").transform;
		iTween.MoveTo(GameObject.Find("PanonStove"),iTween.Hash("x",10,"y",0.7650779,"easeType",iTween.EaseType.easeInBack,"time",1));
		GameObject.Find("OilinPan").SetActive(false);
		iTween.MoveTo(GameObject.Find("StoveScene"),iTween.Hash("x",10,"easeType",iTween.EaseType.easeInBack,"time",1,"onComplete","bowlrotate","onCompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("MixingScene1"),iTween.Hash("x",2.567296,"y",-2.074808,"time",1));
		Utils.ZoomInOutModifier(GameObject.Find("PanMixture"),0.5f,1.1f,1.1f,0);
	}
	/// <summary>
	/// Oven tap. It plays the window animation, and when that completes touchcookies moves the Bowl
	/// into the oven while scaling it to 0.4 over 2 s. The move's onComplete then starts the bake.
	/// </summary>
	public void Cookiespan()
	{
	
		GameObject.Find("ClickSound").audio.Play();
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = touchcookies;
	}
	void touchcookies(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("Bowl"),iTween.Hash("x",0.2f,"y",0.7650779,"easeType",iTween.EaseType.easeInBack,"time",1,"onComplete","onvendoorclose","onCompleteTarget",gameObject));
		iTween.ScaleTo(GameObject.Find("Bowl"),iTween.Hash("x",0.4,"y",0.4,"z",0,"onComplete","","onCompleteTarget",gameObject,"time",2));
	}
	/// <summary>
	/// Starts the bake timer in Update and shows and animates the clock. The window is drawn at
	/// order 20 and rewound to frame 0.
	/// </summary>
	public void onvendoorclose()
	{
		ovenclose = true;
		clock.SetActive(true);
		clock.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 20;
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
	}
	/// <summary>
	/// Slides the button group off, sets GameManager's eat flag and hides the eat button.
	/// </summary>
	public void eatbtnup()
	{
		iTween.MoveTo(GameObject.Find("button"),iTween.Hash("x",10f,"easeType",iTween.EaseType.easeInBack,"time",1));
		GameManager.Instance.eat = true;
		eatButton.SetActive(false);

	}
	/// <summary>
	/// Reloads scene 8, the same number Start writes to i_SceneNo.
	/// </summary>
	public void Restart()
	{
		Application.LoadLevel(8);
	}
	/// <summary>
	/// Loads scene 1 and destroys the InGameMusic object.
	/// </summary>
	public void Homebtn()
	{
		Application.LoadLevel(1);
		Destroy(GameObject.Find("InGameMusic"));
		
	}

	/// <summary>
	/// Shows the hint hand at the start point and ping-pongs it to the end point every 0.8 s. It
	/// runs until indicationhandend stops and hides it.
	/// </summary>
	public void indicationhand(float startx,float starty,float endx,float endy)
	{
		indicationhand1.SetActive(true);
		indicationhand1.transform.position = new Vector2(startx,starty);
		iTween.MoveTo(indicationhand1,iTween.Hash("x", endx,"y",endy,"time",0.8f,"onComplete","","onCompleteTarget",gameObject,"looptype",iTween.LoopType.pingPong));
		
	}

	public void indicationhandend()
	{
		iTween.Stop(indicationhand1);
		indicationhand1.SetActive(false);
	}

	public void indicationhandmix()
	{
		indicationhand(-1.610385f,-1.858633f,-1.075937f,-2.986912f);
	}
    /// <summary>
    /// Second completion of the oven window animation. The Bowl returns to y -1.185592 at full
    /// scale and the window goes back to order 4; the scale tween's onComplete is Bowlcome.
    /// </summary>
    void BowlMove(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		iTween.MoveTo(GameObject.Find("Bowl"),iTween.Hash("x",0,"y",-1.185592,"easeType",iTween.EaseType.easeInBack,"time",1));
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 4;
		
		iTween.ScaleTo(GameObject.Find("Bowl"),iTween.Hash("x",1,"y",1,"z",0,"time",1,"onComplete","Bowlcome","onCompleteTarget",gameObject));
	}
	
	/// <summary>
	/// Final step. It adds EatScript to bg, slides the oven out and ToppingScene in, runs the
	/// interstitial rotation and plays CompleteSound.
	/// </summary>
	public void Bowlcome()
	{
		GameObject.Find("bg").AddComponent<EatScript>();
		iTween.MoveTo(GameObject.Find("Oven"),iTween.Hash("x",10f,"easeType",iTween.EaseType.easeInBack,"time",1,"onComplete","bowlrotate","onCompleteTarget",gameObject));
		iTween.MoveTo(GameObject.Find("ToppingScene"),iTween.Hash("x",4.5,"y",-4.05787,"time",1));
		// The two GameManager flags cycle over three finishes. First, with MenuAdsFlag true and
		// MenuAdsShuffle false, the Chartboost interstitial shows and the shuffle flag turns true.
		// Next, the interstitial called through GameManager's obj shows and both flags flip, so
		// MenuAdsFlag becomes false. The third time no ad shows and MenuAdsFlag turns true again.
		if(GameManager.Instance.MenuAdsFlag)
		{
			if(!GameManager.Instance.MenuAdsShuffle)
			{	
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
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
		else{
			GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
		}
		GameObject.Find("CompleteSound").audio.Play();
	
		back1.SetActive(false);
		
	}
	/// <summary>
	/// Loads scene 2, the same target as the Android back key in Update.
	/// </summary>
	public void back()
	{
		Application.LoadLevel(2);
	}
}
