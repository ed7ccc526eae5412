/*
 * On start, iTween loops a bouncing squash-and-stretch and a tilt on the object. Each one
 * ping-pongs, over time seconds, between the starting scale or angle and that value plus the
 * Scale/Rotate offsets.
 */
using UnityEngine;

public class JallyEffect : MonoBehaviour {
	public float RotateEffectZ;
	public float ScaleEffectX=-0.15f;
	public float ScaleEffectY=0.2f;
	public float time=3;
	void Start () {
		
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+ScaleEffectX, "y", gameObject.transform.localScale.y+ScaleEffectY, "time",time, "easeType", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));
		iTween.RotateTo(gameObject,iTween.Hash("z",gameObject.transform.eulerAngles.z+RotateEffectZ, "time",time, "easeType", iTween.EaseType.easeInOutBack, "looptype", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
