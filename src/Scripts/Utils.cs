using UnityEngine;

public static class Utils
{
	//The "tap me" pulse on the next thing to tap: it goes on until iTween.Stop
	public static void ZoomInOutModifier(GameObject obj, float time, float x, float y, float delay = 0)
	{
		iTween.ScaleTo(obj, iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "looptype", iTween.LoopType.pingPong));
	}
}
