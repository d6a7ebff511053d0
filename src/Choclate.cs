/*
 * Runs a step-by-step cooking scene in which taps, drags and stirring gestures lead the player
 * from lighting the stove through pouring, mixing, baking and eating. Button handlers start iTween
 * moves, and each move's onComplete name chains to the next handler on this same object. tk2d
 * animation-completed callbacks chain steps in the same way. Update polls object positions and
 * particle states every frame, advancing alpha fades and firing one-shot steps that boolean flags
 * guard. Those flags are the only record of progress, so each step relies on earlier ones having
 * set or cleared them. Start must run first, to cache objects and hide the sprites that fade in
 * later.
 */
using UnityEngine;


public class Choclate : MonoBehaviour
{
	private GameObject spoon;
	
	private GameObject choclate;
	
	private GameObject choclateparticalsystem;
	
	private GameObject biscutparticalsystem;
	
	private GameObject Cookiepartical;
	
	private GameObject choclatemixture;
	
	private GameObject shugarinspoon;
	
	private GameObject spoonin;
	
	private GameObject clock;
	
	private GameObject Allmixture;
	
	private GameObject Choclatefall;
	
	private GameObject Chocmixture;
	
	private GameObject eatButton;
	
	private GameObject indicationhand1;
	
	private GameObject back1;
	
	/// <summary>
	/// Gates the stirring check in Update. It is cleared when a stir finishes and set again only in
	/// the chocolate branch of Jugpress, so a second stir needs that call.
	/// </summary>
	private bool spoondone = true;
	
	/// <summary>
	/// One-shot guard for dropping the chocolate pack into the pour zone.
	/// </summary>
	private bool choclatepackdone = true;
	
	/// <summary>
	/// Set when the chocolate-fall animation starts; CookiesfallBtnup ignores taps until then.
	/// </summary>
	private bool choclatedone;
	
	private bool choclatecomplete = true;
	
	/// <summary>
	/// Has two roles. While true, the chocolate particle fade in Update may run, and stirring and
	/// Jugpress work on the cheese bowl. It turns false once the chocolate has poured, which
	/// switches both to the chocolate bowl. It is set back to true when a stir completes.
	/// </summary>
	private bool particalstop = true;
	
	/// <summary>
	/// Set when the biscuit crumb fade finishes; OnbtnUp ignores taps until then.
	/// </summary>
	private bool biscutdone;
	
	private bool biscutparticalstop = true;
	
	/// <summary>
	/// Stays true until the cookie particle fade completes; the three egg handlers act only once it
	/// is false.
	/// </summary>
	private bool cookiepartical1 = true;
	
	/// <summary>
	/// While true, Update cross-fades Cookies into Mixture each frame.
	/// </summary>
	private bool mixturestart;
	
	/// <summary>
	/// Cleared the first time the sugar spoon enters the bowl zone; the sugar stir requires it to
	/// be false.
	/// </summary>
	private bool shugardone = true;
	
	/// <summary>
	/// Guards the sugar stir so that its completion work runs once.
	/// </summary>
	private bool shugarmixdone = true;
	
	/// <summary>
	/// Set after the blend fade finishes; OfbtnUp is ignored before that.
	/// </summary>
	private bool offbtn;
	
	/// <summary>
	/// egg, egg1 and egg2 are set by the egg callbacks. All three must be true before the sugar
	/// spoon becomes draggable and before the sugar stir counts.
	/// </summary>
	private bool egg;
	
	private bool egg1;
	
	private bool egg2;
	
	/// <summary>
	/// One-shot guard so that Drag is added to the sugar spoon only once.
	/// </summary>
	private bool alleggdone = true;
	
	/// <summary>
	/// Set by ChezBtnup; ChoclateBtn does nothing until then.
	/// </summary>
	private bool cheztrue;
	
	/// <summary>
	/// While true, Update advances the oven timer and keeps the timer sound playing.
	/// </summary>
	private bool ovenclose;
	
	/// <summary>
	/// Starts true so that Jugpress is ignored until startjug clears it, after the jug has moved
	/// in.
	/// </summary>
	private bool jugdone = true;
	
	/// <summary>
	/// Set by FullmixBtnup; ChoclatefallBtnup waits for it.
	/// </summary>
	private bool allmixturedone;
	
	/// <summary>
	/// Alpha that fades out during stirring. It starts at 1 and drops 0.005 per counted stir frame,
	/// so a stir ends after about 199 such frames, when it falls below 0.01.
	/// </summary>
	private float spooncounter = 1f;
	
	private float mixturecounter = 1f;
	
	private float shugarcounter = 1f;

	/// <summary>
	/// Last spoon position that counted as a stir. A frame counts only when both x and y differ
	/// from the stored values.
	/// </summary>
	private float currentspoony;
	
	private float currentspoonx;
	
	/// <summary>
	/// Alpha of the chocolate mixture while the pour particles play. It rises 0.005 per frame and
	/// ends the pour once it passes 0.97, after about 195 frames.
	/// </summary>
	private float choclatepoint;
	
	private float spooncounter1;
	
	private float biscutcounter;
	
	private float mixtureshow;

	private float cookiecounter;
	
	private float currentshugary;
	
	private float currentshugarx;
	
	/// <summary>
	/// Alpha for Allmixture1. It rises by the same step the sugar counter falls, so it ends near
	/// 0.995.
	/// </summary>
	private float allmixture;
	
	/// <summary>
	/// Oven progress, advanced 0.005 per frame while the oven is closed. Baking ends past 0.97,
	/// after about 195 frames, so its length depends on the frame rate.
	/// </summary>
	private float oventimer;

	private void Start()
	{
		// Records scene 6 in the shared manager; Restart reloads this same level index.
		GameManager.Instance.i_SceneNo = 6;
		this.spoon = GameObject.Find("Spoon");
		this.choclatemixture = GameObject.Find("Choclatemixture");
		this.choclate = GameObject.Find("Choclatepack");
		this.choclateparticalsystem = GameObject.Find("Choclate");
		this.biscutparticalsystem = GameObject.Find("Biscutpartical");
		this.Cookiepartical = GameObject.Find("Cookiepartical");
		this.shugarinspoon = GameObject.Find("Suguarwithspoon");
		this.spoonin = GameObject.Find("spoonsugar");
		this.clock = GameObject.Find("clock");
		this.indicationhand1 = GameObject.Find("IndicationHand");
		this.Allmixture = GameObject.Find("Allmixture");
		this.Choclatefall = GameObject.Find("Choclatefall");
		this.Chocmixture = GameObject.Find("Fallchocall");
		this.back1 = GameObject.Find("Back");
		GameManager.Instance.eat = false;
		// Sprites that fade in later start fully transparent, so the per-frame alpha ramps in
		// Update begin from zero.
		GameObject.Find("BowlMixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Choclatemix").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Cookiemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Mixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Allmixture1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("FireStove").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		this.eatButton = GameObject.Find("EatbtnUp");
		// Particle renderers are raised to sorting order 30 so they draw above the sprites. They
		// are stopped so that each one starts only when its step calls Play.
		this.choclateparticalsystem.renderer.sortingOrder = 30;
		this.choclateparticalsystem.particleSystem.Stop();
		this.biscutparticalsystem.renderer.sortingOrder = 30;
		this.biscutparticalsystem.particleSystem.Stop();
		this.Cookiepartical.renderer.sortingOrder = 30;
		this.Cookiepartical.particleSystem.Stop();
		// These objects are cached before being hidden because GameObject.Find does not return
		// inactive objects; later steps reactivate them through the cached references.
		this.Allmixture.SetActive(false);
		this.Choclatefall.SetActive(false);
		this.Chocmixture.SetActive(false);
		this.clock.SetActive(false);
		this.eatButton.SetActive(true);
		// Start and end points are equal, so the looping hand hint stays still at this spot until
		// stoveBtnpress hides it.
		this.indicationhand(-0.8164191f, -2.41376f, -0.8164191f, -2.41376f);
		// Loads the manager's ad object before invoking its showAlert method by name.
		GameManager.Instance.loadADObj();
		GameManager.Instance.obj.Call("showAlert");
	}

	private void Update()
	{
		// On Android the Escape key, which is the back button, leaves for level 2, the same target
		// as back().
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
		    Application.LoadLevel(2);
		}
		// Oven countdown. The clock and timer sound run until oventimer passes 0.97. Then the
		// window clip plays, with BowlMove as its completion callback.
		if (this.ovenclose)
		{
			this.oventimer += 0.005f;
			if (!GameObject.Find("Time").audio.isPlaying)
			{
				GameObject.Find("Time").audio.Play();
			}
			if (this.oventimer > 0.97)
			{
				GameObject.Find("Time").audio.Stop();
				this.clock.GetComponent<tk2dSpriteAnimator>().Stop();
				this.clock.SetActive(false);
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();
				// Assigning rather than adding the callback replaces touchcookies, which
				// Cookiespan set. The same window clip therefore leads to a different next step
				// the second time it plays.
				GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = this.BowlMove;
				this.ovenclose = false;
			}
		}
		// Once all three eggs are in, the sugar spoon pulses and becomes draggable. alleggdone
		// makes this happen a single time.
		if (this.egg && this.egg1 && this.egg2 && this.alleggdone)
		{
			Utils.ZoomInOutModifier(GameObject.Find("spoonsugar"), 0.5f, 1.1f, 1.1f, 0f);
			this.alleggdone = false;
		    GameObject.Find("spoonsugar").AddComponent<Drag>();
		}
		// The first time the sugar spoon enters the bowl rectangle, the sugar appears in the bowl
		// and the spoon's sugar is hidden. This test does not check the egg flags.
		if (this.spoonin.transform.position.x > -1.846302f && this.spoonin.transform.position.x < -0.1236504 && this.spoonin.transform.position.y > -2.993055 && this.spoonin.transform.position.y < -2.160304 && this.shugardone)
		{
			this.shugardone = false;
			GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			this.shugarinspoon.SetActive(false);
		}
		// Sugar stirring, which needs the eggs in and the sugar dropped. Each frame in which the
		// spoon has moved fades the ingredients out and Allmixture1 in by 0.005. For example,
		// after 100 such frames both sit at alpha 0.5; about 199 are needed to pass below 0.01.
		if (this.egg && this.egg1 && this.egg2 && this.spoonin.transform.position.x > -1.846302f && this.spoonin.transform.position.x < -0.1236504 && this.spoonin.transform.position.y > -2.993055 && this.spoonin.transform.position.y < -2.160304 && this.shugarmixdone && !this.shugardone)
		{
			UnityEngine.Debug.Log("inside the condtion");
			// Because the test uses &&, a purely horizontal or purely vertical drag does not
			// count; both coordinates must change.
			if (this.spoonin.transform.position.y != this.currentshugary && this.spoonin.transform.position.x != this.currentshugarx)
			{
				this.currentshugary = this.spoonin.transform.position.y;
				this.currentshugarx = this.spoonin.transform.position.x;
				this.shugarcounter -= 0.005f;
				this.allmixture += 0.005f;
				GameObject.Find("Sugarinbowl").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("Cookiemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("EggInStand1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("EggInStand2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("EggInStand3").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.shugarcounter);
				GameObject.Find("Allmixture1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.allmixture);
				// On completion the spoon is hidden, MixingScene slides out, MixingScene2 slides
				// in and Bowl pulses as the next prompt.
				if (this.shugarcounter < 0.01)
				{
					this.shugarmixdone = false;
					this.spoonin.SetActive(false);
					iTween.MoveTo(GameObject.Find("MixingScene"), iTween.Hash(new object[]
					{
						"x",
						10,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f,
						"onComplete",
						"bowlrotate",
						"onCompleteTarget",
						base.gameObject
					}));
					iTween.MoveTo(GameObject.Find("MixingScene2"), iTween.Hash(new object[]
					{
						"x",
						-0.4,
						"y",
						-2.05,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f
					}));
					Utils.ZoomInOutModifier(GameObject.Find("Bowl"), 0.5f, 1.1f, 1.1f, 0f);
				}
			}
		}
		// The blender fade runs ten times faster than the others: at 0.05 per frame, mixtureshow
		// passes 0.97 after 20 frames.
		if (this.mixturestart)
		{
			this.mixturecounter -= 0.05f;
			this.mixtureshow += 0.05f;
			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.mixturecounter);
			GameObject.Find("Mixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.mixtureshow);
			if (this.mixtureshow > 0.97)
			{
				this.mixturestart = false;
				this.offbtn = true;
			}
		}
		// The pack's target point in choclatebtnUp lies inside this rectangle. When the pack
		// enters it, this block snaps the pack to the pouring spot, tilts it and starts the pour
		// particles, once.
		if (this.choclate.transform.position.x > -0.6037871 && this.choclate.transform.position.x < 0.2526881f && this.choclate.transform.position.y > -1.453168f && this.choclate.transform.position.y < -0.116231f && this.choclatepackdone)
		{
			this.choclate.transform.position = new Vector2(1.055686f, -0.1932151f);
			this.choclateparticalsystem.particleSystem.Play();
			iTween.RotateTo(this.choclate, iTween.Hash(new object[]
			{
				"z",
				73.03394f,
				"speed",
				80f,
				"time",
				0.5f
			}));
			this.choclatepackdone = false;
		}
		// The pour fade runs only while the particles play and particalstop is true. Ending it
		// clears particalstop, which switches the next stir and the next Jugpress call to the
		// chocolate bowl.
		if (this.choclateparticalsystem.particleSystem.isPlaying && this.particalstop)
		{
			this.choclatepoint += 0.005f;
			this.choclatemixture.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.choclatepoint);
			if (this.choclatepoint > 0.97)
			{
				this.particalstop = false;
				this.choclateparticalsystem.particleSystem.Stop();
				iTween.MoveTo(this.choclate, iTween.Hash(new object[]
				{
					"x",
					5f,
					"time",
					0.5f
				}));
			}
		}
		// Cookie fade. On completion cookiepartical1 goes false, which unlocks the egg buttons,
		// and the eggs start pulsing here.
		if (this.Cookiepartical.particleSystem.isPlaying && this.cookiepartical1)
		{
			this.cookiecounter += 0.005f;
			GameObject.Find("Cookiemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.cookiecounter);
			if (this.cookiecounter > 0.97)
			{
				this.cookiepartical1 = false;
				this.Cookiepartical.particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("Choclate1"), iTween.Hash(new object[]
				{
					"x",
					5f,
					"time",
					0.5f
				}));
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand1"), 0.5f, 1.1f, 1.1f, 0f);
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand2"), 0.5f, 1.1f, 1.1f, 0f);
				Utils.ZoomInOutModifier(GameObject.Find("EggInStand3"), 0.5f, 1.1f, 1.1f, 0f);
			}
		}
		// Biscuit crumb fade. On completion the lid lifts away, the On button pulses and
		// biscutdone is set so that OnbtnUp will act.
		if (this.biscutparticalsystem.particleSystem.isPlaying && this.biscutparticalstop)
		{
			this.biscutcounter += 0.005f;
			GameObject.Find("Cookies").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.biscutcounter);
			if (this.biscutcounter > 0.97)
			{
				this.biscutparticalsystem.particleSystem.Stop();
				iTween.MoveTo(GameObject.Find("Biscut"), iTween.Hash(new object[]
				{
					"x",
					5f,
					"time",
					0.5f
				}));
				iTween.MoveTo(GameObject.Find("Top"), iTween.Hash(new object[]
				{
					"x",
					-1.1389227f,
					"y",
					2,
					"time",
					0.5f
				}));
				this.biscutparticalstop = false;
				Utils.ZoomInOutModifier(GameObject.Find("On"), 0.5f, 1.1f, 1.1f, 0f);
				this.biscutdone = true;
			}
		}
		// Stirring step shared by the cheese bowl and the chocolate bowl, with particalstop
		// choosing which sprites fade. When it is true, the cheese fades out and BowlMixture fades
		// in. When it is false, the chocolate mixture fades out and Choclatemix fades in.
		if (this.spoon.transform.position.x > -0.9438847f && this.spoon.transform.position.x < 0.9270035 && this.spoon.transform.position.y > -0.2303808f && this.spoon.transform.position.y < 0.7607688f && this.spoondone)
		{
			if (this.spoon.transform.position.y != this.currentspoony && this.spoon.transform.position.x != this.currentspoonx)
			{
				this.currentspoony = this.spoon.transform.position.y;
				this.currentspoonx = this.spoon.transform.position.x;
				this.spooncounter -= 0.005f;
				this.spooncounter1 += 0.005f;
				if (!this.particalstop)
				{
					GameObject.Find("Inside the condtion");
					GameObject.Find("Choclatemix").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.spooncounter1);
					GameObject.Find("Choclatemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.spooncounter);
				}
				else
				{
					GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.spooncounter);
					GameObject.Find("BowlMixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, this.spooncounter1);
				}
				// End of a stir: counting stops, the cheese is cleared and the spoon leaves. The
				// chocolate branch moves the bowls off, stops the fire sound and brings the jug
				// scene in. The cheese branch sends ChezBowl off with Choclatecome as the next
				// step. Both branches leave particalstop true.
				if (this.spooncounter < 0.01)
				{
					UnityEngine.Debug.Log("inside the condtion");
					this.spoondone = false;
					GameObject.Find("Chez").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash(new object[]
					{
						"x",
						10f,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f
					}));
					if (!this.particalstop)
					{
						iTween.MoveTo(GameObject.Find("Backchez"), iTween.Hash(new object[]
						{
							"x",
							10,
							"y",
							1.250779f,
							"easeType",
							iTween.EaseType.linear,
							"time",
							1f
						}));
						GameObject.Find("Fire").audio.Stop();
						iTween.MoveTo(GameObject.Find("Bowlchoclate"), iTween.Hash(new object[]
						{
							"x",
							10,
							"y",
							1.250779f,
							"easeType",
							iTween.EaseType.linear,
							"time",
							1f
						}));
						iTween.MoveTo(GameObject.Find("JugmixingScene"), iTween.Hash(new object[]
						{
							"x",
							0.2,
							"y",
							0,
							"easeType",
							iTween.EaseType.linear,
							"time",
							1f
						}));
						Utils.ZoomInOutModifier(GameObject.Find("Biscut"), 0.5f, 1.1f, 1.1f, 0f);
						GameObject.Find("Choclatemix").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
						GameObject.Find("Choclatemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
						this.particalstop = true;
					}
					else
					{
						iTween.MoveTo(GameObject.Find("ChezBowl"), iTween.Hash(new object[]
						{
							"x",
							10,
							"y",
							1.250779f,
							"easeType",
							iTween.EaseType.linear,
							"time",
							1f,
							"onComplete",
							"Choclatecome",
							"onCompleteTarget",
							base.gameObject
						}));
						this.particalstop = true;
					}
				}
			}
		}
	}

	public void Jugpress()
	{
		// The hand hint is hidden on every call, but the rest runs only after startjug has cleared
		// jugdone.
		this.indicationhandend();
		if (!this.jugdone)
		{
			// After the chocolate has poured, the counters are reset and spoondone is set so that
			// Update can run a second stir. The bowl's button and collider are removed so it
			// cannot be pressed again.
			if (!this.particalstop)
			{
				this.spooncounter = 1f;
				this.spooncounter1 = 0f;
				this.spoondone = true;
				UnityEngine.Object.Destroy(GameObject.Find("Bowlchoclate").GetComponent<tk2dButton>());
				UnityEngine.Object.Destroy(GameObject.Find("Bowlchoclate").GetComponent<BoxCollider>());
				iTween.MoveTo(GameObject.Find("Bowlchoclate"), iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0.1746284f,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f,
					"onComplete",
					"Spooncome",
					"onCompleteTarget",
					base.gameObject
				}));
			}
			else
			{
				// Before the pour, this brings the cheese bowl in. The counters still hold their
				// starting values of 1 and 0 here, so they are not reset.
				UnityEngine.Object.Destroy(GameObject.Find("ChezBowl").GetComponent<tk2dButton>());
				UnityEngine.Object.Destroy(GameObject.Find("ChezBowl").GetComponent<BoxCollider>());
				iTween.MoveTo(GameObject.Find("ChezBowl"), iTween.Hash(new object[]
				{
					"x",
					0f,
					"y",
					0.1746284f,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f,
					"onComplete",
					"Spooncome",
					"onCompleteTarget",
					base.gameObject
				}));
			}
		}
	}

	public void Spooncome()
	{
		// Removes the ChezBowl button on both paths that lead here. The spoon's target (1, 1.05)
		// lies just outside Update's stirring rectangle, so stirring begins only once the spoon is
		// moved inside.
		UnityEngine.Object.Destroy(GameObject.Find("ChezBowl").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1.049787,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
	}

	public void Choclatecome()
	{
		// Brings the chocolate scene in and pulses the pack as the next prompt.
		iTween.MoveTo(GameObject.Find("ChoclateMinixg"), iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			-0.2,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
		Utils.ZoomInOutModifier(this.choclate, 0.5f, 1.1f, 1.1f, 0f);
	}

	public void choclatebtnUp()
	{
		// Stops the pulse tween and removes the button before moving the pack. The target (0,
		// -0.62) lies inside Update's pour rectangle, which is what starts the pour.
		iTween.Stop(this.choclate);
		UnityEngine.Object.Destroy(this.choclate.GetComponent<tk2dButton>());
		iTween.MoveTo(this.choclate, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			-0.6196637f,
			"time",
			1f
		}));
	}

	public void Biscutpackup()
	{
		// First link of a chain run through onComplete: Biscut moves up, Topdown lowers the lid,
		// Rotatebox tilts the pack and startParticalsys starts the crumbs.
		iTween.Stop(GameObject.Find("Biscut"));
		iTween.MoveTo(GameObject.Find("Biscut"), iTween.Hash(new object[]
		{
			"x",
			-0.1,
			"y",
			2.912347f,
			"time",
			1f,
			"onComplete",
			"Topdown",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void Topdown()
	{
		iTween.MoveTo(GameObject.Find("Top"), iTween.Hash(new object[]
		{
			"x",
			0.1770134f,
			"y",
			-3.126433f,
			"time",
			1f,
			"onComplete",
			"Rotatebox",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void Rotatebox()
	{
		iTween.RotateTo(GameObject.Find("Biscut"), iTween.Hash(new object[]
		{
			"z",
			73.03394f,
			"speed",
			80f,
			"time",
			0.5f,
			"onComplete",
			"startParticalsys",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void startParticalsys()
	{
		this.biscutparticalsystem.particleSystem.Play();
	}

	public void OnbtnUp()
	{
		// Ignored until the biscuit fade finishes. After that, it starts the blender clip and
		// sound and lets Update cross-fade the contents.
		if (this.biscutdone)
		{
			iTween.Stop(GameObject.Find("On"));
			Utils.ZoomInOutModifier(GameObject.Find("off"), 0.5f, 1.1f, 1.1f, 0f);
			UnityEngine.Object.Destroy(GameObject.Find("On").GetComponent<tk2dButton>());
			GameObject.Find("Mixture").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("Blending").audio.Play();
			this.mixturestart = true;
		}
	}

	public void OfbtnUp()
	{
		// Ignored until the blend fade completes. After that, it stops the blender, moves the jug
		// scene out and the mixing scene in, and pulses the next prompts.
		if (this.offbtn)
		{
			iTween.Stop(GameObject.Find("off"));
			GameObject.Find("Blending").audio.Stop();
			Utils.ZoomInOutModifier(GameObject.Find("BowlallMix"), 0.5f, 1.1f, 1.1f, 0f);
			UnityEngine.Object.Destroy(GameObject.Find("off").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("JugmixingScene"), iTween.Hash(new object[]
			{
				"x",
				10,
				"y",
				0,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			Utils.ZoomInOutModifier(GameObject.Find("Chez1"), 0.5f, 1.1f, 1.1f, 0f);
			iTween.MoveTo(GameObject.Find("MixingScene"), iTween.Hash(new object[]
			{
				"x",
				2.8,
				"y",
				2,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			iTween.MoveTo(GameObject.Find("Bowlchoclate"), iTween.Hash(new object[]
			{
				"x",
				10,
				"y",
				1.250779f,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			GameObject.Find("Mixture").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
		}
	}

	public void ChezBtnup()
	{
		// Unlocks ChoclateBtn. It also removes its own button, so the cheese moves to the bowl
		// only once.
		this.cheztrue = true;
		iTween.Stop(GameObject.Find("Chez1"));
		GameObject.Find("ClickSound").audio.Play();
		Utils.ZoomInOutModifier(GameObject.Find("Choclate1"), 0.5f, 1.1f, 1.1f, 0f);
		UnityEngine.Object.Destroy(GameObject.Find("Chez1").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("Chez1"), iTween.Hash(new object[]
		{
			"x",
			-1.2487159f,
			"y",
			-2.862366f,
			"time",
			1f
		}));
	}

	public void ChoclateBtn()
	{
		// Requires the cheese step. When the pack arrives, Cookieparticalstart starts the cookie
		// particles.
		if (this.cheztrue)
		{
			GameObject.Find("ClickSound").audio.Play();
			iTween.Stop(GameObject.Find("Choclate1"));
			UnityEngine.Object.Destroy(GameObject.Find("Choclate1").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("Choclate1"), iTween.Hash(new object[]
			{
				"x",
				-0.1,
				"y",
				-1.862366f,
				"time",
				1f,
				"onComplete",
				"Cookieparticalstart",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void Cookieparticalstart()
	{
		this.Cookiepartical.particleSystem.Play();
	}

	public void Egg1Btnup()
	{
		// Each egg handler waits for the cookie fade and moves its egg to the same crack point.
		// The matching EggnimPlay callback sets the egg's flag when the move ends.
		if (!this.cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			iTween.Stop(GameObject.Find("EggInStand1"));
			UnityEngine.Object.Destroy(GameObject.Find("EggInStand1").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("EggInStand1"), iTween.Hash(new object[]
			{
				"x",
				-0.902683f,
				"y",
				-2.102683f,
				"easeType",
				iTween.EaseType.linear,
				"time",
				0.5f,
				"onComplete",
				"EggnimPlay",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void Egg2Btnup()
	{
		if (!this.cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			iTween.Stop(GameObject.Find("EggInStand2"));
			UnityEngine.Object.Destroy(GameObject.Find("EggInStand2").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("EggInStand2"), iTween.Hash(new object[]
			{
				"x",
				-0.902683f,
				"y",
				-2.102683f,
				"easeType",
				iTween.EaseType.linear,
				"time",
				0.5f,
				"onComplete",
				"EggnimPlay1",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void Egg3Btnup()
	{
		if (!this.cookiepartical1)
		{
			GameObject.Find("ClickSound").audio.Play();
			iTween.Stop(GameObject.Find("EggInStand3"));
			UnityEngine.Object.Destroy(GameObject.Find("EggInStand3").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("EggInStand3"), iTween.Hash(new object[]
			{
				"x",
				-0.902683f,
				"y",
				-2.102683f,
				"easeType",
				iTween.EaseType.linear,
				"time",
				0.5f,
				"onComplete",
				"EggnimPlay2",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void EggnimPlay()
	{
		// The flag is set on arrival, before the crack clip finishes, so all three flags can be
		// true while the clips still play.
		this.egg = true;
		GameObject.Find("EggInStand1").GetComponent<tk2dSpriteAnimator>().Play();
	}

	public void EggnimPlay1()
	{
		this.egg1 = true;
		GameObject.Find("EggInStand2").GetComponent<tk2dSpriteAnimator>().Play();
	}

	public void EggnimPlay2()
	{
		this.egg2 = true;
		GameObject.Find("EggInStand3").GetComponent<tk2dSpriteAnimator>().Play();
	}

	public void Cookiespan()
	{
		// Opens the oven window and chains to touchcookies when the clip ends.
		iTween.Stop(GameObject.Find("Bowl"));
		GameObject.Find("ClickSound").audio.Play();
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = this.touchcookies;
	}

	private void touchcookies(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Slides the bowl into the oven and shrinks it. The 1 s move's onComplete closes the door
		// and starts baking, while the scale tween runs for 2 s.
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash(new object[]
		{
			"x",
			0.2f,
			"y",
			0.7650779f,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f,
			"onComplete",
			"onvendoorclose",
			"onCompleteTarget",
			base.gameObject
		}));
		iTween.ScaleTo(GameObject.Find("Bowl"), iTween.Hash(new object[]
		{
			"x",
			0.4,
			"y",
			0.4,
			"z",
			0,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject,
			"time",
			2f
		}));
	}

	public void onvendoorclose()
	{
		// Starts the timer that Update polls and raises the window to sorting order 20 so it draws
		// over the bowl. Resetting the window to frame 0 makes the later Play start from the first
		// frame.
		this.ovenclose = true;
		this.clock.SetActive(true);
		this.clock.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 20;
		GameObject.Find("Ovenwindow").GetComponent<tk2dSpriteAnimator>().SetFrame(0);
	}

	public void FullmixBtnup()
	{
		// Sets allmixturedone at once, before the pour finishes, which unlocks ChoclatefallBtnup.
		this.allmixturedone = true;
		GameObject.Find("ClickSound").audio.Play();
		iTween.Stop(GameObject.Find("BowlallMix"));
		iTween.MoveTo(GameObject.Find("BowlallMix"), iTween.Hash(new object[]
		{
			"x",
			-0.8f,
			"y",
			0.1,
			"easeType",
			iTween.EaseType.linear,
			"time",
			0.5f,
			"onComplete",
			"rotatebowl",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void rotatebowl()
	{
		// Tilts the bowl, then starts the pour clip through startanim.
		iTween.RotateTo(GameObject.Find("BowlallMix"), iTween.Hash(new object[]
		{
			"z",
			73.03394f,
			"speed",
			80f,
			"time",
			0.5f,
			"onComplete",
			"startanim",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void startanim()
	{
		// Activates the pour object, grows it to full scale and plays it. BowlAllmixture1 runs
		// when the clip ends, and the bowl's inner mixture is hidden now.
		this.Allmixture.SetActive(true);
		iTween.ScaleTo(this.Allmixture, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"z",
			1,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject,
			"time",
			1f
		}));
		this.Allmixture.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("MixtureAll").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		this.Allmixture.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = this.BowlAllmixture1;
	}

	private void BowlAllmixture1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Reparents the poured mixture under MixingScene2 so it moves with that scene when it
		// later slides. Then it sends the empty bowl off and prompts the chocolate bowl.
		GameObject.Find("Allmixture").transform.parent = GameObject.Find("MixingScene2").transform;
		iTween.MoveTo(GameObject.Find("BowlallMix"), iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			0.5f
		}));
		Utils.ZoomInOutModifier(GameObject.Find("BowlChoclate"), 0.5f, 1.1f, 1.1f, 0f);
	}

	public void CookiesfallBtnup()
	{
		// The click sound plays even when the tap is ignored because the chocolate fall has not
		// started yet.
		GameObject.Find("ClickSound").audio.Play();
		if (this.choclatedone)
		{
			iTween.Stop(GameObject.Find("BowlCookies"));
			iTween.MoveTo(GameObject.Find("BowlCookies"), iTween.Hash(new object[]
			{
				"x",
				-0.9f,
				"y",
				0.01,
				"easeType",
				iTween.EaseType.linear,
				"time",
				0.5f,
				"onComplete",
				"rotatebowl3",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void rotatebowl3()
	{
		iTween.RotateTo(GameObject.Find("BowlCookies"), iTween.Hash(new object[]
		{
			"z",
			73.03394f,
			"speed",
			80f,
			"time",
			0.5f,
			"onComplete",
			"startanim3",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	private void BowlAllmixture2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Last pour: hides the chocolate fall sprite, keeps the cookie fall with MixingScene2,
		// then slides that scene out and the oven in.
		GameObject.Find("Choclatefall").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("Fallchocall").transform.parent = GameObject.Find("MixingScene2").transform;
		iTween.MoveTo(GameObject.Find("BowlCookies"), iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			0.5f
		}));
		Utils.ZoomInOutModifier(GameObject.Find("BowlCookies"), 0.5f, 1.1f, 1.1f, 0f);
		iTween.MoveTo(GameObject.Find("MixingScene2"), iTween.Hash(new object[]
		{
			"x",
			10,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f,
			"onComplete",
			"bowlrotate",
			"onCompleteTarget",
			base.gameObject
		}));
		iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash(new object[]
		{
			"x",
			-0.5,
			"y",
			0,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
	}

	public void startanim3()
	{
		// Same pattern as startanim, for the cookie bowl, with BowlAllmixture2 as the completion
		// callback.
		this.Chocmixture.SetActive(true);
		iTween.ScaleTo(this.Chocmixture, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"z",
			1,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject,
			"time",
			1f
		}));
		this.Chocmixture.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("BowlInsicokkies").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		this.Chocmixture.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = this.BowlAllmixture2;
	}

	public void ChoclatefallBtnup()
	{
		// Ignored until FullmixBtnup has run. After that, it moves and tilts the chocolate bowl
		// through rotatebowl1 and startanim1.
		if (this.allmixturedone)
		{
			GameObject.Find("ClickSound").audio.Play();
			iTween.Stop(GameObject.Find("BowlChoclate"));
			iTween.MoveTo(GameObject.Find("BowlChoclate"), iTween.Hash(new object[]
			{
				"x",
				-0.8f,
				"y",
				0.05,
				"easeType",
				iTween.EaseType.linear,
				"time",
				0.5f,
				"onComplete",
				"rotatebowl1",
				"onCompleteTarget",
				base.gameObject
			}));
		}
	}

	public void rotatebowl1()
	{
		iTween.RotateTo(GameObject.Find("BowlChoclate"), iTween.Hash(new object[]
		{
			"z",
			73.03394f,
			"speed",
			80f,
			"time",
			0.5f,
			"onComplete",
			"startanim1",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void startanim1()
	{
		this.Choclatefall.SetActive(true);
		this.Choclatefall.GetComponent<tk2dSpriteAnimator>().Play();
		// choclatedone is set as the clip starts, so the cookie bowl accepts taps before this pour
		// ends.
		this.choclatedone = true;
		iTween.ScaleTo(GameObject.Find("Choclatefall"), iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"z",
			1,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject,
			"time",
			1f
		}));
		GameObject.Find("BowlInsidemixture").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		this.Choclatefall.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = this.BowlAllmixture3;
	}

	private void BowlAllmixture3(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Keeps the chocolate fall with MixingScene2, sends the chocolate bowl off and prompts the
		// cookie bowl.
		GameObject.Find("Choclatefall").transform.parent = GameObject.Find("MixingScene2").transform;
		iTween.MoveTo(GameObject.Find("BowlChoclate"), iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			0.5f
		}));
		Utils.ZoomInOutModifier(GameObject.Find("BowlCookies"), 0.5f, 1.1f, 1.1f, 0f);
	}

	public void stoveBtnpress()
	{
		// Opening step: hides the hint and removes the knob's button so the knob turns only once.
		// It then chains through Startfire and startjug.
		this.indicationhandend();
		GameObject.Find("Fire").audio.Play();
		UnityEngine.Object.Destroy(GameObject.Find("Stoveovenbtn").GetComponent<tk2dButton>());
		iTween.RotateTo(GameObject.Find("Stoveovenbtn"), iTween.Hash(new object[]
		{
			"z",
			90f,
			"speed",
			80f,
			"time",
			0.5f,
			"onComplete",
			"Startfire",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void Startfire()
	{
		// Shows the flame, starts its clip and brings the jug in, with startjug as the next step.
		GameObject.Find("FireStove").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("JugAnim"), iTween.Hash(new object[]
		{
			"x",
			0.6050677,
			"y",
			0.7650779f,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f,
			"onComplete",
			"startjug",
			"onCompleteTarget",
			base.gameObject
		}));
		GameObject.Find("FireStove").GetComponent<tk2dSpriteAnimator>().Play();
	}

	public void startjug()
	{
		// Clearing jugdone is what lets Jugpress act. The hint then marks a new fixed point.
		this.jugdone = false;
		GameObject.Find("PouringSound").audio.Play();
		GameObject.Find("JugAnim").GetComponent<tk2dSpriteAnimator>().Play();
		this.indicationhand(-1.69448f, -3.607923f, -1.69448f, -3.607923f);
	}

	public void eatbtnup()
	{
		// Hides the eat button and sets the shared eat flag, which Start cleared.
		GameObject.Find("ClickSound").audio.Play();
		this.eatButton.SetActive(false);
		iTween.MoveTo(GameObject.Find("button"), iTween.Hash(new object[]
		{
			"x",
			10f,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
		GameManager.Instance.eat = true;
	}

	public void Restart()
	{
		GameObject.Find("ClickSound").audio.Play();
		// Reloads this scene's own level index, 6.
		Application.LoadLevel(6);
	}

	public void Homebtn()
	{
		// Returns to level 1 and destroys the InGameMusic object.
		Application.LoadLevel(1);
		UnityEngine.Object.Destroy(GameObject.Find("InGameMusic"));
	}

	public void indicationhand(float startx, float starty, float endx, float endy)
	{
		// Reactivates the hint, places it at the start point and loops a 0.8 s move to the end
		// point. When start and end are equal, as in both calls here, the hint stays still.
		this.indicationhand1.SetActive(true);
		this.indicationhand1.transform.position = new Vector2(startx, starty);
		iTween.MoveTo(this.indicationhand1, iTween.Hash(new object[]
		{
			"x",
			endx,
			"y",
			endy,
			"time",
			0.8f,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject,
			"looptype",
			iTween.LoopType.loop
		}));
	}

	public void indicationhandend()
	{
		// Stops the looping tween, then hides the hint; indicationhand restarts both.
		iTween.Stop(this.indicationhand1);
		this.indicationhand1.SetActive(false);
	}

	private void BowlMove(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Runs when the oven window opens after baking. It brings the bowl out at full scale,
		// drops the window back to sorting order 4 behind it, and finishes in Bowlcome.
		iTween.MoveTo(GameObject.Find("Bowl"), iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			-1.185592f,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
		GameObject.Find("Ovenwindow").renderer.sortingOrder = 4;
		iTween.ScaleTo(GameObject.Find("Bowl"), iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"z",
			0,
			"time",
			1f,
			"onComplete",
			"Bowlcome",
			"onCompleteTarget",
			base.gameObject
		}));
	}

	public void Bowlcome()
	{
		// Final step: attaches EatScript, swaps the oven for the topping scene and starts the
		// nuggets particles above the other sprites.
		GameObject.Find("bg").AddComponent<EatScript>();
		iTween.MoveTo(GameObject.Find("Oven"), iTween.Hash(new object[]
		{
			"x",
			10,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f,
			"onComplete",
			string.Empty,
			"onCompleteTarget",
			base.gameObject
		}));
		iTween.MoveTo(GameObject.Find("ToppingScene"), iTween.Hash(new object[]
		{
			"x",
			4.5,
			"y",
			-4.05,
			"easeType",
			iTween.EaseType.linear,
			"time",
			1f
		}));
		GameObject.Find("Nuggets").renderer.sortingOrder = 50;
		GameObject.Find("Nuggets").particleSystem.Play();
		// Ads follow a three-call cycle. Starting with flag and shuffle both true, call 1 shows
		// the ad object's interstitial and sets both false. Call 2 shows nothing and sets the flag
		// true. Call 3 shows the SDK interstitial and sets shuffle true, which returns to the
		// starting state.
		if (GameManager.Instance.MenuAdsFlag)
		{
			if (GameManager.Instance.MenuAdsShuffle)
			{
				GameManager.Instance.loadADObj();
				GameManager.Instance.obj.Call("showLeadBoltInterstitial");
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
				GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
			}
			else
			{
				ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				GameManager.Instance.MenuAdsShuffle = !GameManager.Instance.MenuAdsShuffle;
			}
		}
		else
		{
			GameManager.Instance.MenuAdsFlag = !GameManager.Instance.MenuAdsFlag;
		}
		GameObject.Find("CompleteSound").audio.Play();
		// Hides the back button once the scene is complete.
		this.back1.SetActive(false);
	}

	public void back()
	{
		// Leaves for level 2, the same target the Android back key uses in Update.
		Application.LoadLevel(2);
	}
}
