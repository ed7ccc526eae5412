/*
 * Runs a clipping sequence when a nail tool enters a nail body's trigger. It hides that body's
 * arrow, locks both objects and plays their animations and a sound. The body then drops under
 * gravity. A shared counter hands off to the next tool in wash_1's nail_tools at the same spot. On
 * the fifth cut it resets and opens the medicine box step.
 */
using UnityEngine;
using System.Collections;

public class Nail_Trigger : MonoBehaviour {


	/// <summary>
	/// This is static, so the count carries across the separate tool objects that replace one
	/// another.
	/// </summary>
	static int nail_counter=0; 

	/// <summary>
	/// Because it returns IEnumerator, Unity runs this as a coroutine, so the waits below pause
	/// between animation steps.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col){
		if (this.gameObject.transform.tag == "nail_tool" && col.gameObject.transform.tag == "nail_body") {
			
			torvatro.Config._change_layer ("hand", -1);

			Arrow_Off (col.gameObject);

			torvatro.Config._Box_Collider_Enable (col.gameObject, false);
			torvatro.Config._Destroy_Drag (this.gameObject);


			this.gameObject.transform.position = col.gameObject.transform.position;

			torvatro.Config._Animation_Enable (this.gameObject, true);

			yield return new WaitForSeconds (0.5f);

			torvatro.Config._Animation_Enable (col.gameObject, true);

			torvatro.Config.play_sound ("nail_s",1);

			yield return new WaitForSeconds (0.4f); 

			col.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			col.gameObject.GetComponent<BoxCollider> ().isTrigger = false;




			nail_counter++;

			// The counter also indexes the next tool. For example, after the first cut it is 1,
			// which activates nail_tools[1].
			if (nail_counter != 5) {
				
				GameObject.Find ("GameObject").GetComponent<wash_1> ().nail_tools [nail_counter]. SetActive (true);
				GameObject.Find ("GameObject").GetComponent<wash_1> ().nail_tools [nail_counter].transform.position = this.gameObject.transform.position;

				this.gameObject.SetActive (false);






			} else {

				nail_counter = 0;
				torvatro.Config._Move (this.gameObject, "nail_tool_pos", 1);
				torvatro.Config._Box_Collider_Enable ("medicine_box", true);

				torvatro.Config._Animation_Enable ("arrow (0)", true);
				torvatro.Config._Animation_Enable ("arrow (3)", true);
				torvatro.Config._Animation_Enable ("arrow (4)", true);
				torvatro.Config._Animation_Enable ("hand (1)", true);
				torvatro.Config._change_layer ("arrow (0)", 111);
				torvatro.Config._change_layer ("arrow (3)", 111);
				torvatro.Config._change_layer ("arrow (4)", 111);

				torvatro.Config.play_sound ("good",1);
				torvatro.Config.play_sound ("taske",1);

			}
	
		}

	}
		

	/// <summary>
	/// Hides the arrow paired with the clipped body; for example, nail_body (3) maps to arrow (2).
	/// </summary>
	void Arrow_Off(GameObject ob){

		if (ob.name == "nail_body (1)") {torvatro.Config._change_layer ("arrow (0)", -1);
		} else if (ob.name == "nail_body (2)") {torvatro.Config._change_layer ("arrow (1)", -1);
		} else if (ob.name == "nail_body (3)") {torvatro.Config._change_layer ("arrow (2)", -1);
		} else if (ob.name == "nail_body (4)") {torvatro.Config._change_layer ("arrow (3)", -1);
		} else if (ob.name == "nail_body (5)") {torvatro.Config._change_layer ("arrow (4)", -1);}
}

}
