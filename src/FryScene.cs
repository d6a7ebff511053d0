/*
 * Runs the frying step as a one-way sequence driven by shared flags. The oven button handler
 * lights the fire and unlocks the three nugget taps, and each tap slides one nugget toward the
 * pan. Update snaps each nugget into its pan spot once it sinks past a fixed height. After all
 * three taps the bubbles start, and a per-frame countdown while they play decides when the nuggets
 * swap to cooked sprites and rise out of the pan, and when the finish effects, sounds and Forward
 * button appear. Most steps are guarded by a bool that starts true and is cleared after the step
 * runs, so each fires once per scene load.
 */
using UnityEngine;

public class FryScene : MonoBehaviour
{
    GameObject Nugget1,Nugget2,Nugget3,OvenButton;
    tk2dSprite SelectNuggetboil;
    GameObject BubblePartical, FirePartical, GreatJob,Sparkle;
    ParticleSystem SparkelParticalSystem;
    GameObject Forward;
    public tk2dSpriteCollectionData collection;
    /// <summary>
    /// Each "done" flag starts true and is set false once its one-shot step in Update has run;
    /// pressbtn is a one-frame request raised by OvenButtonUp and consumed by Update.
    /// </summary>
    private bool Nugget1done = true, Nugget2done = true, Nugget3done = true, Buttondone = true, boildone = true, pressbtn;
    /// <summary>
    /// ovenbtnpress stays true after the oven button is pressed and gates all three nugget
    /// handlers.
    /// </summary>
    private bool ovenbtnpress, bubbledone = true;
    /// <summary>
    /// Counts nugget taps; each handler removes its own button, so the count reaches at most 3, and
    /// reaching 3 starts the bubbles.
    /// </summary>
    private int nuggetcounter;
    /// <summary>
    /// Boil countdown that falls by 0.005 per frame while the bubbles play, from 1 toward the 0.1
    /// cutoff in Update.
    /// </summary>
    private float boilcounter = 1;
    tk2dSprite _CuttSprite, _CuttSprite1, _CuttSprite2;
    // Use this for initialization
    void Start()
    {
        Nugget1 = GameObject.Find("Nuggetboil1");
        Nugget2 = GameObject.Find("Nuggetboil2");
        Nugget3 = GameObject.Find("Nuggetboil3");
        OvenButton = GameObject.Find("OvenButton");
        BubblePartical = GameObject.Find("BubbleParticalSystem");
        FirePartical = GameObject.Find("SmokeParticalSytem");
        GreatJob = GameObject.Find("GreatJob");
        Sparkle = GameObject.Find("Nugget");
        Forward = GameObject.Find("Forward");
        // Pulse the oven button so it is the first thing the player taps.
        Utils.ZoomInOutModifier(OvenButton, 0.5f, 1.1f, 1.1f, 0.0f);
        // Bubbles draw above the fire (35 over 30); the sparkle set below at 45 draws above both.
        BubblePartical.renderer.sortingOrder = 35;
        FirePartical.renderer.sortingOrder = 30;

        // Both effects wait, stopped, until the oven is switched on and the nuggets are in.
        BubblePartical.particleSystem.Stop();
        FirePartical.particleSystem.Stop();
        Forward.SetActive(false);
        _CuttSprite = Nugget1.GetComponent<tk2dSprite>();
        _CuttSprite1 = Nugget2.GetComponent<tk2dSprite>();
        _CuttSprite2 = Nugget3.GetComponent<tk2dSprite>();
        // Sprite ids are looked up in Nugget1's collection and applied to all three nuggets; if
        // several shape flags are set, the later block overwrites the earlier one.
        if (GameManager.Instance.i_firstshapeselect)
        {
            _CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_2"));
            _CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_2"));
            _CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_2"));
            
        }

        if (GameManager.Instance.i_secondshapeselect)
        {
            _CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_1"));
            _CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_1"));
            _CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_1"));
            
        }
        if (GameManager.Instance.i_thirdshapeselect)
        {
            _CuttSprite.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_3"));
            _CuttSprite1.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_3"));
            _CuttSprite2.SetSprite(_CuttSprite.Collection.GetSpriteIdByName("before_3"));
            
        }
        SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem>();
        SparkelParticalSystem.transform.renderer.sortingOrder = 45;
        
    }
    // Update is called once per frame
    void Update()
    {
        // bubbledone makes Play run once, on the first frame after the third tap.
        if (nuggetcounter == 3 && bubbledone)
        {
            BubblePartical.particleSystem.Play();
            bubbledone = false;
        }
      
                // Consumes the request from OvenButtonUp so the nugget pulses start once rather
                // than every frame.
                if (pressbtn)
                {
                    Utils.ZoomInOutModifier(Nugget1, 0.5f, 1.1f, 1.1f, 0.0f);
                    Utils.ZoomInOutModifier(Nugget2, 0.5f, 1.1f, 1.1f, 0.0f);
                    Utils.ZoomInOutModifier(Nugget3, 0.5f, 1.1f, 1.1f, 0.0f);
                    pressbtn = false;
                }

                // Tap tweens aim below this height (Nugget1 heads for y -1.432151), so partway
                // through the slide Update stops the tween and snaps the nugget to its own resting
                // spot in the pan; the flag limits the snap to a single frame.
                if (Nugget1.transform.position.y < -0.9812014f && Nugget1done)
                {
                    iTween.Stop(Nugget1);
                    Nugget1.transform.position = new Vector2(-0.03437901f, -2.39646f);
                    Nugget1done = false;
                }
                if (Nugget2.transform.position.y < -0.9812014f && Nugget2done)
                {
                    iTween.Stop(Nugget2);
                    Nugget2.transform.position = new Vector2(-0.5283675f, -1.753155f);
                    Nugget2done = false;
                }

                if (Nugget3.transform.position.y < -0.9812014f && Nugget3done)
                {
                    iTween.Stop(Nugget3);
                    Nugget3.transform.position = new Vector2(0.6640009f, -1.708809f);
                    Nugget3done = false;
                }

                // Runs once after all three nuggets have been snapped: it plays the pan sound if
                // it is not already playing and pulses the oven button again.
                if (!Nugget1done && !Nugget2done && !Nugget3done && Buttondone)
                {
                    if (!GameObject.Find("NuggetInPan").audio.isPlaying)
                    {
                        GameObject.Find("NuggetInPan").audio.Play();
                    }
                    Utils.ZoomInOutModifier(OvenButton, 0.5f, 1.1f, 1.1f, 0.0f);
                    Buttondone = false;
                }
                // Starting from 1 and falling by 0.005, the value drops under 0.1 after 181 frames
                // (1 - 0.005 × 181 = 0.095), about three seconds at 60 fps, so the boil time
                // follows the frame rate.
                if (BubblePartical.particleSystem.isPlaying && boildone)
                {
                        boilcounter -= 0.005f ;
                        if (boilcounter < 0.1)
                        {
                            // The raw sprites drop to order 5 so the cooked sprites added below at
                            // order 7 draw over them.
                            Nugget1.renderer.sortingOrder = 5;
                            Nugget2.renderer.sortingOrder = 5;
                            Nugget3.renderer.sortingOrder = 5;
                            // Each set shape flag adds a cooked sprite from the inspector-assigned
                            // collection to every nugget; SelectNuggetboil only keeps the last one
                            // added.
                            if (GameManager.Instance.i_firstshapeselect)
                            {
                              
                                SelectNuggetboil = Nugget1.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_2"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget2.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_2"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget3.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_2"));
                                SelectNuggetboil.renderer.sortingOrder = 7;
                                 
                            }
                           

                            if (GameManager.Instance.i_secondshapeselect)
                            {
                               
                                SelectNuggetboil = Nugget1.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_1"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget2.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_1"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget3.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_1"));
                                SelectNuggetboil.renderer.sortingOrder = 7;
                            }
                            if (GameManager.Instance.i_thirdshapeselect)
                            {
                                
                                SelectNuggetboil = Nugget1.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_3"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget2.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_3"));
                                SelectNuggetboil.renderer.sortingOrder = 7;

                                SelectNuggetboil = Nugget3.AddComponent<tk2dSprite>();
                                SelectNuggetboil.Collection = collection;
                                SelectNuggetboil.SetSprite(SelectNuggetboil.Collection.GetSpriteIdByName("after_3"));
                                SelectNuggetboil.renderer.sortingOrder = 7;
                                
                            }
                            
                            
                            // Cleared before the rest of the block so this finish runs once.
                            boildone = false;
                            // Lift the cooked nuggets out of the pan to their display spots over
                            // half a second.
                            iTween.MoveTo(Nugget1, iTween.Hash("x", -0.7551731f, "y", 0.3864090f, "time", 0.5f));
                            iTween.MoveTo(Nugget2, iTween.Hash("x", 0.01398468f, "y", -0.002132475f, "time", 0.5f));
                            iTween.MoveTo(Nugget3, iTween.Hash("x", 0.8344545f, "y", 0.3831204f, "time", 0.5f));
                            BubblePartical.particleSystem.Stop();
                            FirePartical.particleSystem.Stop();
                            // Drop the GreatJob banner in with a bounce, then swap the cooking
                            // sounds for the finish sound and reveal Forward.
                            iTween.MoveTo(GameObject.Find("GreatJob"), iTween.Hash("y", -1.063561f, "time", 0.8f, "easeType", iTween.EaseType.easeOutBounce));
                            SparkelParticalSystem.Play();
                            GameObject.Find("NuggetSound").audio.Play();
                            GameObject.Find("NuggetInPan").audio.Stop();
                            GameObject.Find("heatsound").audio.Stop();
                            Forward.SetActive(true);
                        }
                }      
        
    }
    /// <summary>
    /// Oven knob handler: plays the click and heat sounds, unlocks the nugget taps, requests the
    /// nugget pulse, turns the knob and starts the fire.
    /// </summary>
    public void OvenButtonUp()
    {
        GameObject.Find("BtnPress").audio.Play();
        GameObject.Find("heatsound").audio.Play();
        ovenbtnpress = true;
        pressbtn = true;
        iTween.RotateTo(OvenButton, iTween.Hash("z", -90f, "speed", 80f, "time", 0.5f));
        // Removing the button component stops a second press from restarting these effects.
        Destroy(OvenButton.GetComponent<tk2dButton>());
        FirePartical.particleSystem.Play();
    }
    public void Nugget1press()
    {  
        // Taps made before the oven is on do nothing.
        if (ovenbtnpress)
        {
            GameObject.Find("BtnPress").audio.Play();
            nuggetcounter++;
            // Removing the button means each nugget can add to the counter only once.
            Destroy(Nugget1.GetComponent<tk2dButton>());
            // Stop the idle pulse first so it does not fight the move tween.
            iTween.Stop(Nugget1);
            iTween.MoveTo(Nugget1, iTween.Hash("x", -0.03437901f, "y", -1.432151f, "time", 1.0f));
        }
    }
    public void Nugget2press()
    {
       if (ovenbtnpress)
        {
            GameObject.Find("BtnPress").audio.Play();
            nuggetcounter++;
            Destroy(Nugget2.GetComponent<tk2dButton>());
            iTween.Stop(Nugget2);
            // Nugget2 aims at its own pan height, -1.753155, which is also the y that Update snaps
            // it to.
            iTween.MoveTo(Nugget2, iTween.Hash("x", -0.03437901f, "y", -1.753155f, "time", 1.0f));
        }
        
    }
    public void Nugget3press()
    {
        if (ovenbtnpress)
        {
            GameObject.Find("BtnPress").audio.Play();
            nuggetcounter++;
            Destroy(Nugget3.GetComponent<tk2dButton>());
            iTween.Stop(Nugget3);
            iTween.MoveTo(Nugget3, iTween.Hash("x", -0.03437901f, "y", -1.432151f, "time", 1.0f));
        }
    }
    public void Frwrdbtnup()
    {
        // Forward goes to build index 9, and Bckbtnup below returns to 8.
        Application.LoadLevel(9);
    }
    public void Bckbtnup()
    {
        Application.LoadLevel(8);
    }
}
