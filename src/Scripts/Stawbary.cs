/*
 * Drives a step-by-step baking scene in which each finished step starts the next one through
 * iTween onComplete callbacks and tk2d AnimationCompleted handlers. Update checks the dragged
 * tools (press, sugar spoon, cream spoon, knife) against fixed world-space boxes and fades sprites
 * by a fixed step on each frame the tool moves. The chain runs: press the cookies, add and stir
 * the sugar, tip the bowl, bake, crack three eggs and stir the cream, bake again, cut the
 * strawberry, then topping and eating. Boolean flags record finished steps so that none fires
 * twice. The shared oven path branches on creamoven to tell the first bake from the second.
 */
using UnityEngine;

public class Stawbary : MonoBehaviour {

	/// <summary>
	/// Alpha of Cookies, lowered by 0.005 on each frame the press moves; cookiespress rises by the
	/// same step for Piece, so the two sprites fade in opposite directions.
	/// </summary>
	float presstimer=1f;
	float cookiespress=0;
	/// <summary>
	/// Sugar alpha, lowered by 0.04 per stirring move: 25 moves take it from 1 to about 0, which is
	/// below the 0.01 finish threshold.
	/// </summary>
	float shugarcounter=1;
	/// <summary>
	/// Egg alpha during cream stirring, lowered by 0.005 per move while egginside rises by 0.01 for
	/// EggCream; the step ends once it drops below 0.01, after about 199 moves.
	/// </summary>
	float creameggcounter=1;
	/// <summary>
	/// Last recorded tool positions. A frame counts as progress only when the tool's coordinate
	/// differs from these, so a tool held still does not advance a step.
	/// </summary>
	float currentpressx;
	float currentpressy;
	float currentshugarx;
	float currentshugary;
	float currentcreamx;
	float currentcreamy;
	float egginside=0;
	float egginvisible;
	float eggmixturevisible;


	/// <summary>
	/// These flags start true and are set false once their step happens, so each one-shot block in
	/// Update fires at most once.
	/// </summary>
	bool shugardone=true;
	bool shugarmixdone=true;
	bool eggfalse=true;
	bool creamdone=true;
	bool knifedone = true;

	GameObject press;
	GameObject spoon;
	GameObject shugarinspoon;
	GameObject shugarinbowl;

	GameObject fallanimation;
	GameObject fallanimation1;
	GameObject inpancookiesanim;
	GameObject eatButton;

	GameObject indicationhand1;
	GameObject back1;

	GameObject knife;

	GameObject Falldownstawbary;

	GameObject Oncake;
	GameObject Replay;

	GameObject creamspoon;
	GameObject clock;

	GameObject Egg1;
	GameObject Egg2;
	GameObject Egg3;

	/// <summary>
	/// Set by onvendoorclose while the oven runs; Update advances oventimer only while it is true.
	/// </summary>
	bool ovenclose=false;
	/// <summary>
	/// False during the first bake and true after LastAnimChoclatemix1; it selects the second-bake
	/// branches in touchcookies and Bowlcome.
	/// </summary>
	bool creamoven=false;
	/// <summary>
	/// Each is set when that egg's move into the bowl finishes; all three, together with eggfalse,
	/// unlock the cream spoon.
	/// </summary>
	bool egg1 = false;
	bool egg2 = false;
	bool egg3 = false;
	bool  spoonanim = false;
	bool ovencreamtrue=false;

	float oventimer;
	// Use this for initialization
	void Start () {

		// Records this scene's number in the shared GameManager; Restart reloads build index 5.
		GameManager.Instance.i_SceneNo = 5;
	
		// Piece starts fully transparent and is faded in by the pressing step.
		GameObject.Find ("Piece").transform.GetComponent<tk2dSprite> ().color =new Color(1f,1f,1f,0f);
		press = GameObject.Find ("Pressingtool");
		spoon = GameObject.Find ("Spoon");
		shugarinspoon = GameObject.Find ("shugarinbowl");
		shugarinbowl = GameObject.Find ("Shugar");
		clock = GameObject.Find ("clock");

		fallanimation = GameObject.Find ("FallDown");
		fallanimation1 = GameObject.Find ("FallDownCream");
		inpancookiesanim = GameObject.Find ("InPanCookies");
		Replay = GameObject.Find ("Replay");
		Egg1 = GameObject.Find ("EggInStand1");
		Egg2 = GameObject.Find ("EggInStand2");
		Egg3 = GameObject.Find ("EggInStand3");

		creamspoon=GameObject.Find("SpoonCream");
     
		indicationhand1 = GameObject.Find ("IndicationHand");

		eatButton = GameObject.Find ("EatbtnUp");

		knife = GameObject.Find ("Knife");

		back1 = GameObject.Find ("Back");
		Falldownstawbary = GameObject.Find ("Falldownstawbary");

		Oncake = GameObject.Find ("Oncake");
		GameObject.Find ("Falldownstawbary").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("EatbtnUp").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

		// Objects for later steps are found first and hidden afterwards, because GameObject.Find
		// cannot locate inactive objects.
		fallanimation.SetActive(false);
		fallanimation1.SetActive (false);
		inpancookiesanim.SetActive (false);
		Replay.SetActive (false);
		Oncake.SetActive (false);
		clock.SetActive (false);
		creamspoon.SetActive (false);

		GameObject.Find ("Shugar").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("EggCream").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		// Starts the first hint, a hand sweeping down over the pressing area.
		indicationhand (-0.9445314f, -1.322344f, -0.8815627f , -3.211407f);

		
		// Resets the eat flag that eatbtnup later sets.
		GameManager.Instance.eat = false;
		GameManager.Instance.loadADObj ();
		GameManager.Instance.obj.Call ("showAlert");
		eatButton.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the back key is held, not only the first, so the load is
		// requested each of those frames.
		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKey(KeyCode.Escape)){
				Application.LoadLevel(2);
			}
		}

		// Knife dropped inside the strawberry box: the cut plays once, guarded by knifedone, and
		// nextscene takes over when the cut animation ends.
		if(knife.transform.position.x>-1.2658){
			if(knife.transform.position.x<0.8887088){
				if(knife.transform.position.y>-2.828215){
					if(knife.transform.position.y<-0.8972874f){
						if(knifedone){
						indicationhandend();
						Debug.Log("Inside the func");
						GameObject.Find("CuttStawbary").GetComponent<tk2dSpriteAnimator>().Play();
						GameObject.Find("CuttStawbary").GetComponent<tk2dSpriteAnimator>().AnimationCompleted=nextscene;
						knife.SetActive(false);
						knifedone=false;
				     	}
					}
				}
			}
		}

		// Cream stirring counts only after the eggs are in (eggfalse false) and until creamdone
		// clears. Both x and y must change, so a purely vertical or purely horizontal drag does
		// not advance it.
		if(creamspoon.transform.position.x>-2.280506){
			if(creamspoon.transform.position.x<1.493073f){
				if(creamspoon.transform.position.y>-3.014931f){
					if(creamspoon.transform.position.y<-1.452421f){
						if(creamdone){
						if(!eggfalse){
						Debug.Log ("inside the condtion");
						if(creamspoon.transform.position.y!=currentcreamy){
							if(creamspoon.transform.position.x!=currentcreamx){
								currentcreamy=creamspoon.transform.position.y;
								currentcreamx=creamspoon.transform.position.x;
								// Example: after 100 moves the eggs sit at alpha 0.5 while
								// EggCream is at 1.0.
								creameggcounter -= 0.005f;
								egginside+=0.01f;
								GameObject.Find ("EggInStand1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, creameggcounter);
								GameObject.Find ("EggInStand2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, creameggcounter);
								GameObject.Find ("EggInStand3").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, creameggcounter);
								GameObject.Find ("EggCream").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, egginside);

								
								
								// Finishing hides the spoon and slides Bowlcream up; its
								// onComplete starts the bowlrotatecream and fallAnimationcream
								// chain.
								if (creameggcounter <0.01) {
									creamdone=false;
									creamspoon.SetActive(false);
									iTween.MoveTo(GameObject.Find("Bowlcream"),iTween.Hash("x",0.2031016f,"y",1.950779f,"easeType",iTween.EaseType.easeOutElastic,"time",1f,"onComplete","bowlrotatecream","onCompleteTarget",this.gameObject));
							}
						}
							}
						}
					}
				}
			}
		}
      
		}
			
				// One-shot: once all three eggs have landed, the cream spoon appears. Clearing
				// eggfalse both stops this block from running again and opens the cream-stirring
				// block above.
				if (egg1 && egg2 && egg3 && eggfalse) {
						creamspoon.SetActive (true);
						spoonanim = true;

						eggfalse = false;
					}

				// Oven countdown advances 0.005 per frame, so it passes 0.97 around the 195th
				// frame; its length depends on frame rate, not seconds.
				if (ovenclose) {
						oventimer+=0.005f;
						// Plays the ticking sound only when it is not already playing, so it is
						// not restarted every frame.
						if(!GameObject.Find("Time").audio.isPlaying){
							GameObject.Find ("Time").audio.Play();
						}
						if (oventimer > 0.97) {
							GameObject.Find("Time").audio.Stop();

								clock.GetComponent<tk2dSpriteAnimator> ().Stop ();
								clock.SetActive (false);
								ovenclose=false;
								// Opens the oven window; its AnimationCompleted handler BowlMove
								// brings the bowl out.
								GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().Play ();
								GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = BowlMove;
						}
				}

		// Press step: any frame with the tool's y inside this band and different from the last
		// recorded y counts, with no x test and no done flag.
		if (press.transform.position.y < -1.630329f) {
						if (press.transform.position.y > -3.030296f) {
							Debug.Log(""+press.transform.position.x);
							Debug.Log(""+press.transform.position.y);
							indicationhandend();
							if(press.transform.position.y!=currentpressy){
							currentpressy=press.transform.position.y;	
							presstimer -= 0.005f;	
							cookiespress+=0.005f;
							Debug.Log ("Inside the condtion");
							GameObject.Find ("Cookies").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, presstimer);
							GameObject.Find ("Piece").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, cookiespress);

							// Reached after about 190 moves. The counters reset, and the tool is
							// parked at y -1.125, above the band, with its DragHandle removed, so
							// this block does not run again.
							if (presstimer < 0.05) {
									presstimer = 1f;
								cookiespress=0;
								GameManager.Instance.istruePress = false;
								iTween.MoveTo (GameObject.Find ("Pressing"), iTween.Hash ("x", 10f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
								// MixingShugar slides in, then its onComplete shows the stirring
								// hint through indications.
								iTween.MoveTo (GameObject.Find ("MixingShugar"), iTween.Hash ("x", 0.1964612f, "y", -1.108338f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"onComplete","indications","onCompleteTarget",this.gameObject));
								Replay.SetActive (true);	
								GameObject.Find("Pressingtool").transform.position=new Vector2(0.1198238f,-1.1253825f);
								Destroy(GameObject.Find("Pressingtool").GetComponent<DragHandle>());
							}
						   }
						} 
				}

		// Dropping the spoon in the sugar box snaps it to a point inside the stirring box below,
		// which takes over once shugardone is false.
		if (spoon.transform.position.x > -2.05781) {
			if (spoon.transform.position.x < 0.7494106) {
				if (spoon.transform.position.y > -2.238417f) {
					if (spoon.transform.position.y < -0.6) {
						if (shugardone) {
						spoon.transform.position = new Vector2 (-0.159562f, -2.001244f);
								shugardone = false;
						// Makes the sugar in the bowl visible and hides the sugar carried on the
						// spoon.
						GameObject.Find ("Shugar").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						shugarinspoon.SetActive (false);
					indicationhandend();
							}
						}
					}
				}
			}
		// The stirring box is narrower than the drop box: x below 0.549 and y below -1.494.
		if (spoon.transform.position.x > -2.05781) {
			if (spoon.transform.position.x < 0.5494106) {
				if (spoon.transform.position.y > -2.238417f) {
					if (spoon.transform.position.y < -1.494052f) {
						if (shugarmixdone) {
							if (!shugardone) {
								Debug.Log ("inside the condtion");

								if (spoon.transform.position.y != currentshugary) {
									if (spoon.transform.position.x != currentshugarx) {
										currentshugary = spoon.transform.position.y;
										currentshugarx = spoon.transform.position.x;
										shugarcounter -= 0.04f;
										GameObject.Find ("Shugar").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, shugarcounter);

										
										
										// Done after 25 moves: the spoon is hidden and Bowlcookies
										// moves up, and its onComplete starts bowlrotate.
										if (shugarcounter < 0.01) {
											shugarmixdone=false;
											spoon.SetActive(false);
											iTween.MoveTo (GameObject.Find ("Bowlcookies"), iTween.Hash ("x", -0.2031016f, "y", 1.250779f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"onComplete","bowlrotate","onCompleteTarget",this.gameObject));
					}
				}
									}
								}
							}
						}
					}
				}
			}
		}

	/// <summary>
	/// Tilts the cookie bowl to -50 degrees on z, then GranderAnimation plays the pour.
	/// </summary>
	public void bowlrotate(){
				iTween.RotateTo (GameObject.Find ("Bowlcookies"), iTween.Hash ("z", -50, "onComplete","GranderAnimation","onCompleteTarget",this.gameObject));
		}

	public void bowlrotatecream(){
		iTween.RotateTo (GameObject.Find ("Bowlcream"), iTween.Hash ("z", -50, "onComplete","fallAnimationcream","onCompleteTarget",this.gameObject));
	}


	/// <summary>
	/// The near-instant RotateTo (0.01 s) sets FallDown's z to 0 before its animation plays; the
	/// end of the in-pan animation calls complete.
	/// </summary>
	public void GranderAnimation(){
				fallanimation.SetActive (true);
				inpancookiesanim.SetActive (true);
				iTween.RotateTo (GameObject.Find ("FallDown"), iTween.Hash ("z",0, "onComplete", "", "onCompleteTarget", this.gameObject, "time", 0.01f));
				GameObject.Find ("FallDown").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("InPanCookies").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("InPanCookies").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = complete;
		}

		/// <summary>
		/// Cream counterpart of GranderAnimation. The end of the falling-cream animation calls
		/// complete1, while EggCream and cream shrink to zero over 3 seconds.
		/// </summary>
		public void fallAnimationcream(){
		fallanimation1.SetActive (true);
			iTween.RotateTo (GameObject.Find ("FallDownCream"), iTween.Hash ("z",0, "onComplete", "", "onCompleteTarget", this.gameObject, "time", 0.01f));
			GameObject.Find ("FallDownCream").GetComponent<tk2dSpriteAnimator> ().Play ();
			GameObject.Find ("FallDownCream").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = complete1;
		iTween.ScaleTo (GameObject.Find ("EggCream"),iTween.Hash("x",0,"y",0,"z",0,"onComplete","","onCompleteTarget",this.gameObject,"time",3f));
		iTween.ScaleTo (GameObject.Find ("cream"),iTween.Hash("x",0,"y",0,"z",0,"onComplete","","onCompleteTarget",this.gameObject,"time",3f));

		}


		/// <summary>
		/// Ends the cookie pour and shrinks Item away in 0.1 s; its onComplete,
		/// LastAnimChoclatemix, swaps the mixing station for the oven.
		/// </summary>
		private void complete (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
			fallanimation.SetActive (false);
			inpancookiesanim.GetComponent<tk2dSpriteAnimator> ().Stop ();
			iTween.ScaleTo (GameObject.Find ("Item"),iTween.Hash("x",0,"y",0,"z",0,"onComplete","LastAnimChoclatemix","onCompleteTarget",this.gameObject,"time",.1f));

		} 

		private void complete1 (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
			LastAnimChoclatemix1 ();
			
		} 
	
	/// <summary>
	/// Ends the first mix: the oven slides in, then indicationsBowl shows its hint.
	/// </summary>
	public void LastAnimChoclatemix(){
		iTween.MoveTo (GameObject.Find ("MixingShugar"), iTween.Hash ("x", 10f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
		iTween.MoveTo (GameObject.Find ("Oven"), iTween.Hash ("x", -0.4926801f, "y", -0.1858766f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"onComplete","indicationsBowl","onCompleteTarget",this.gameObject));
	}
	/// <summary>
	/// Prepares the second bake. Bowl becomes the eggcake sprite, parked to the right at x 30.5 at
	/// 0.8 scale; the oven state is reset with creamoven set, and the oven moves back in.
	/// </summary>
	public void LastAnimChoclatemix1(){
		iTween.MoveTo (GameObject.Find ("Mixing2"), iTween.Hash ("x", -10f, "easeType", iTween.EaseType.easeOutElastic, "onComplete", "moveoven", "onCompleteTarget", this.gameObject, "time", 1f));
		GameObject.Find ("Bowl").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("Bowl").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("eggcake"));
		GameObject.Find ("Bowl").transform.position = new Vector2 (30.5f, -1.185592f);
		iTween.ScaleTo (GameObject.Find ("Bowl"), iTween.Hash ("x", 0.8, "y", 0.8, "z", 0, "time", 0.5f));
		ovenclose = false;
		oventimer = 0f;
		creamoven = true;
		clock.SetActive (true);
		GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().SetFrame(0);
		iTween.MoveTo (GameObject.Find ("Oven"), iTween.Hash ("x", -0.4926801f, "y", -0.1858766f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
	}


	/// <summary>
	/// Starts a bake for either pass: it hides the hint and opens the window, and when that
	/// animation ends, touchcookies slides the bowl in.
	/// </summary>
	public void Cookiespan(){
		indicationhandend ();
		GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = touchcookies;
	}


	private void touchcookies(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		iTween.MoveTo (GameObject.Find ("Bowl"), iTween.Hash ("x", 0.2f, "y", 0.7650779f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"onComplete","onvendoorclose","onCompleteTarget",this.gameObject));
		
		
		// The second bake draws the window behind the bowl (sorting order 4) and shrinks the bowl
		// to 0.3; the first bake uses 0.4.
		if(creamoven){
			GameObject.Find ("Ovenwindow").renderer.sortingOrder=4;
			iTween.ScaleTo (GameObject.Find ("Bowl"), iTween.Hash ("x",0.3,"y",0.3,"z",0,"onComplete","","onCompleteTarget",this.gameObject,"time",2f));
		}
		else {
			iTween.ScaleTo (GameObject.Find ("Bowl"), iTween.Hash ("x",0.4,"y",0.4,"z",0,"onComplete","","onCompleteTarget",this.gameObject,"time",2f));
		}
	}

	/// <summary>
	/// Runs when the bowl reaches the oven. It starts the clock, draws the window in front (order
	/// 20) and rewinds it to frame 0 so it can play again when the timer ends.
	/// </summary>
	public void onvendoorclose(){
		ovenclose = true;
		clock.SetActive (true);
		clock.GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Ovenwindow").renderer.sortingOrder=20;
		GameObject.Find ("Ovenwindow").GetComponent<tk2dSpriteAnimator> ().SetFrame(0);
	}

	/// <summary>
	/// Each egg handler stops tweens on its egg and removes its tk2dButton so it responds only
	/// once. It then moves the egg to its own x over the bowl (0, 0.3, -0.3), and its EggnimPlay
	/// method marks it in.
	/// </summary>
	public void Egg1Btnup(){
		iTween.Stop (GameObject.Find ("EggInStand1"));
		
		GameObject.Find("ClickSound").audio.Play();Destroy (GameObject.Find ("EggInStand1").GetComponent<tk2dButton> ());
		
		iTween.MoveTo(GameObject.Find("EggInStand1"), iTween.Hash("x",0,"y",-1.6018755f,"easeType",iTween.EaseType.easeOutElastic,"time",0.5f,"onComplete","EggnimPlay","onCompleteTarget",this.gameObject));
	}

	public void Egg2Btnup(){
		iTween.Stop (GameObject.Find ("EggInStand2"));
		GameObject.Find("ClickSound").audio.Play();
		Destroy (GameObject.Find ("EggInStand2").GetComponent<tk2dButton> ());
		
		iTween.MoveTo(GameObject.Find("EggInStand2"), iTween.Hash("x",0.3f,"y",-1.6018755f,"easeType",iTween.EaseType.easeOutElastic,"time",0.5f,"onComplete","EggnimPlay1","onCompleteTarget",this.gameObject));
	}

	public void Egg3Btnup(){
		iTween.Stop (GameObject.Find ("EggInStand3"));
		GameObject.Find("ClickSound").audio.Play();
		Destroy (GameObject.Find ("EggInStand3").GetComponent<tk2dButton> ());

		iTween.MoveTo(GameObject.Find("EggInStand3"), iTween.Hash("x",-0.3f,"y",-1.6018755f,"easeType",iTween.EaseType.easeOutElastic,"time",0.5f,"onComplete","EggnimPlay2","onCompleteTarget",this.gameObject));
	}



	/// <summary>
	/// Marks the first egg in; Update waits for all three flags.
	/// </summary>
	public void EggnimPlay(){
				egg1 = true;
		
				GameObject.Find ("EggInStand1").GetComponent<tk2dSpriteAnimator> ().Play ();
		} 

	public void EggnimPlay1(){
				egg2 = true;
				GameObject.Find ("EggInStand2").GetComponent<tk2dSpriteAnimator> ().Play ();
		} 

	public void EggnimPlay2(){
		egg3 = true;
		GameObject.Find ("EggInStand3").GetComponent<tk2dSpriteAnimator> ().Play ();
	} 



	/// <summary>
	/// Ends the topping animation: the eat button becomes visible and the falling strawberry is
	/// deactivated.
	/// </summary>
	private void complete2 (tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		GameObject.Find ("EatbtnUp").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,1f);
		GameObject.Find ("Falldownstawbary").SetActive(false);
	}
	

	/// <summary>
	/// Reached when ToppingScene arrives; shows Oncake and plays it with complete2 as the end
	/// handler.
	/// </summary>
	public void topping(){

		Oncake.SetActive (true);
		GameObject.Find ("Falldownstawbary").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Oncake").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("Oncake").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted =complete2;
	}

	/// <summary>
	/// Runs when the cut animation ends: Stabawycut moves off, the topping scene moves in, and an
	/// interstitial may show.
	/// </summary>
	private void nextscene(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		iTween.MoveTo (GameObject.Find ("Stabawycut"), iTween.Hash ("x",30f,"easeType",iTween.EaseType.easeOutElastic,"time",1f ));
		iTween.MoveTo (GameObject.Find ("ToppingScene"), iTween.Hash ("x", 4.335403f,"y",-3.807492f,"easeType",iTween.EaseType.easeOutElastic,"time",1f,"onComplete","topping","onCompleteTarget",this.gameObject));
		// Ads rotate over three calls, as long as the GameManager flags keep their values. With
		// the flag false, it is set and nothing shows. With the flag true and shuffle false,
		// Chartboost shows and shuffle is set. With both true, the native interstitial is called
		// through obj and both flags clear, restarting the cycle.
		if (GameManager.Instance.MenuAdsFlag) {
			if (!GameManager.Instance.MenuAdsShuffle) {
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
			} else {
				GameManager.Instance.loadADObj();
				GameManager.Instance.obj.Call("showLeadBoltInterstitial");
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
				GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
			}
		} else {
			GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
		}

		back1.SetActive(false);
			
		// Adds EatScript to bg and plays the Nuggets particles drawn above other sprites (sorting
		// order 50).
		GameObject.Find("bg").AddComponent<EatScript>();
		GameObject.Find ("Nuggets").renderer.sortingOrder = 50;
		GameObject.Find("Nuggets").particleSystem.Play();
		GameObject.Find("CompleteSound").audio.Play();
	}


	/// <summary>
	/// Hides the eat button, slides button off to x 10 and sets the shared eat flag.
	/// </summary>
	public void eatbtnup(){
		GameObject.Find("ClickSound").audio.Play();
		eatButton.SetActive (false);
		iTween.MoveTo (GameObject.Find ("button"),iTween.Hash("x",10f,"easeType",iTween.EaseType.easeOutElastic,"time",1f));
		GameManager.Instance.eat = true;

		
	}


	public void Restart(){
		Application.LoadLevel (5);
	}
	/// <summary>
	/// Loads scene 1 and destroys the InGameMusic object.
	/// </summary>
	public void Homebtn(){
		Application.LoadLevel (1);
		Destroy(GameObject.Find ("InGameMusic"));
	}


	/// <summary>
	/// Places the hint hand at the start point and ping-pongs it to the end point, 1.1 s per leg,
	/// until indicationhandend stops the tween and hides it.
	/// </summary>
	public void indicationhand(float startx,float starty,float endx, float endy){
		indicationhand1.SetActive (true);
		indicationhand1.transform.position = new Vector2 (startx, starty);
		iTween.MoveTo (indicationhand1, iTween.Hash ("x", endx, "y", endy, "time", 1.1f, "onComplete", "", "onCompleteTarget", this.gameObject,"looptype",iTween.LoopType.pingPong));

		}
	
	public void indicationhandend(){
		iTween.Stop (indicationhand1);
		indicationhand1.SetActive (false);
	}
	
	/// <summary>
	/// Hint for the sugar-stirring step.
	/// </summary>
	public void indications(){ 

		indicationhand (1.163351f, -2.067867f, -1.11881f, -1.8665f);
	}
	/// <summary>
	/// Hint shown once the oven arrives for the first bake.
	/// </summary>
	public void indicationsBowl(){
		indicationhand (-1.152371f, -2.235673f, -0.7160756f, -1.8665f);
	}

	/// <summary>
	/// Hint for the knife step.
	/// </summary>
	public void indicationstawbary(){
		indicationhand (1.204127f, -2.332993f, -0.1146964f, -2.332993f);
	}

	/// <summary>
	/// Bake finished: the bowl comes out to (0, -1.186) at full scale, then Bowlcome picks the next
	/// step.
	/// </summary>
	private void BowlMove(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2){
		iTween.MoveTo(GameObject.Find ("Bowl"),iTween.Hash ("x",0,"y",-1.185592f,"easeType",iTween.EaseType.easeOutElastic,"time",1f));
		GameObject.Find ("Ovenwindow").renderer.sortingOrder=4;
		iTween.ScaleTo (GameObject.Find ("Bowl"), iTween.Hash ("x",1,"y",1,"z",0,"time",1f,"onComplete","Bowlcome","onCompleteTarget",this.gameObject));
	}

	/// <summary>
	/// After the second bake, the oven leaves and Stabawycut arrives with the knife hint. After the
	/// first bake, the oven leaves, Mixing2 moves to (-1.06, -1.36), and the eggs get
	/// Utils.ZoomInOutModifier.
	/// </summary>
	public void Bowlcome(){
		if(creamoven){
		iTween.MoveTo (GameObject.Find ("Oven"), iTween.Hash ("x", 30f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
			iTween.MoveTo (GameObject.Find ("Stabawycut"), iTween.Hash ("x", 0.179801f, "y", -1.906847f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"onComplete","indicationstawbary","onCompleteTarget",this.gameObject));
			ovenclose=false;
		}

		else {
			iTween.MoveTo (GameObject.Find ("Oven"), iTween.Hash ("x", 30f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
			iTween.MoveTo(GameObject.Find ("Mixing2"), iTween.Hash ("x", -1.058834f, "y", -1.355767f, "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
			Utils.ZoomInOutModifier (GameObject.Find("EggInStand1"),0.5f,1.1f, 1.1f, 0f);
			Utils.ZoomInOutModifier (GameObject.Find("EggInStand2"),0.5f,1.1f, 1.1f, 0f);
			Utils.ZoomInOutModifier (GameObject.Find("EggInStand3"),0.5f,1.1f, 1.1f, 0f);
			ovenclose = false;
		}
	}
	/// <summary>
	/// Loads scene 2, the same scene as the Android back key.
	/// </summary>
	public void back(){
		Application.LoadLevel (2);
	}

}
