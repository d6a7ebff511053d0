/*
 * Holds game-wide state in one shared instance that is made when first asked for: choices of scene
 * and character, counters for each recipe, flags, button references and the Android plug-in
 * objects.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				// Made on the first read of Instance and kept for the rest of the run, so every
				// caller shares the same fields.
				instance = new GameManager();
			}

			return instance;
		}
	}

	public bool EnableRateUs = true;
	public int i_SceneNo;
	public int i_SelectedCharacter;
	public int i_chezcakestawbary;
	public int i_chezcakechoclate;
	public int i_chezcakeorange;
	public int i_chezcakefruite;
	public bool MenuAdsFlag;
	public bool MenuAdsShuffle;
	public bool eat;
	public bool istruePress;
	public bool i_firstshapeselect;
	public bool i_secondshapeselect;
	public bool i_thirdshapeselect;
	public GameObject BtnHome;
	public GameObject BtnEat;
	public GameObject BtnRestart;
	public AndroidJavaObject admobADObj;
	public AndroidJavaObject obj;

	public void loadADObj()
	{
		// The plug-in object is created once, and later calls reuse it.
		if (obj == null)
		{
			obj = new AndroidJavaObject("com.zalvozo.chezzcake.maker.playads");
		}
	}
}
