/*
 * Acts by the name of its object. On lase, objects tagged m animate while inside it, and the lase
 * sprite and animation show only during that contact. On ear_tool, touching pony_collider runs a
 * timed sequence: the tool is parked and fill is hidden, GameObject is moved and scaled, and
 * circle is scaled. Then the germs object held by wash_3 is activated, nine germs start looping
 * along paths, and ten laugh sounds play at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using torvatro;

public class germ_trigger : MonoBehaviour {


IEnumerator	OnTriggerEnter(Collider col)
	{
		if (this.gameObject.transform.name == "lase") {
			if (col.gameObject.tag == "m") {
				Config._Animation_Enable (col.gameObject, true);
				Config._Animation_Enable ("lase", true);
				Config._Sprite_Renderer_Enable ("lase", true);
				Config.play_sound("click (1)");
			}

		}


		else if(this.gameObject.transform.name=="ear_tool"&&col.gameObject.name=="pony_collider")
		{
			Config._Animation_Enable ("arrow", false);
			Config._Sprite_Renderer_Enable ("arrow", false);
			Config._Destroy_Drag (this.gameObject);
			Config._Move (this.gameObject, 3.96f, 4.05f, 0.5f);
			yield return new WaitForSeconds (0.5f);
			// fill must still be active here, because GameObject.Find skips inactive objects.
			GameObject.Find ("fill").SetActive (false);
			Config._Move ("GameObject", 3.5f, -8.6f, 1f);
			Config._Scale ("GameObject", 3.73f, 3.73f, 1f);
			yield return new WaitForSeconds (1f);
			Config._Scale ("circle", 1f, 1f, 0.5f);
			yield return new WaitForSeconds (0.5f);
			// wash_3 must sit on the object named GameObject. Its germs field is activated before
			// Germs_Movement, which finds g1 and the other germs by name and so needs them active.
			GameObject.Find ("GameObject").GetComponent<wash_3> ().germs.SetActive (true);
			Germs_Movement ();
			Config._set_position ("ear_tool", 10, 10);
			Config.play_sound ("laugh1");
			Config.play_sound ("laugh2");
			Config.play_sound ("laugh3");
			Config.play_sound ("laugh4");
			Config.play_sound ("laugh5");
			Config.play_sound ("laugh6");
			Config.play_sound ("laugh7");
			Config.play_sound ("laugh8");
			Config.play_sound ("laugh9");
			Config.play_sound ("laugh10");
		}
	}
	/// <summary>
	/// Undoes the enter handler for m-tagged objects leaving lase.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if (this.gameObject.transform.name == "lase")
		{
			if (col.gameObject.tag == "m") {
				Config._Animation_Enable (col.gameObject, false);
				Config._Animation_Enable ("lase", false);
				Config._Sprite_Renderer_Enable ("lase", false);
				Config.play_sound("click (1)",0);
			}

		}
	}
	void Germs_Movement()
	{
		// Each germ ping-pongs along a named path. g1 and g1 (1) share germ1 but take 22 and 32
		// seconds, so they drift apart. Only the two g1 calls set a linear ease; the rest use
		// iTween's default.
		iTween.MoveTo (GameObject.Find ("g1"), iTween.Hash ("path", iTweenPath.GetPath ("germ1"), "time", 22f, "looptype", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("g2"), iTween.Hash ("path", iTweenPath.GetPath ("germ2"), "time", 30f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g3"), iTween.Hash ("path", iTweenPath.GetPath ("germ3"), "time", 33f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g4"), iTween.Hash ("path", iTweenPath.GetPath ("germ4"), "time", 40f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g5"), iTween.Hash ("path", iTweenPath.GetPath ("germ5"), "time", 27f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g1 (1)"), iTween.Hash ("path", iTweenPath.GetPath ("germ1"), "time", 32f, "looptype", iTween.LoopType.pingPong, "easeType", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("g2 (1)"), iTween.Hash ("path", iTweenPath.GetPath ("germ2"), "time", 40f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g3 (1)"), iTween.Hash ("path", iTweenPath.GetPath ("germ3"), "time", 43f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo (GameObject.Find ("g4 (1)"), iTween.Hash ("path", iTweenPath.GetPath ("germ4"), "time", 50f, "looptype", iTween.LoopType.pingPong));

	}
}
