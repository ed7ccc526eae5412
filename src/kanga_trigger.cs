/*
 * When kanga touches an object tagged flower, the flower is retagged n so it cannot count again,
 * falls under gravity and becomes a solid collider. A static counter that all instances share
 * tallies flowers. After more than 13 it resets and removes dragging from kanga and kanga (1). A
 * second later it returns kanga (1), enables the nail tool and starts the hand and arrow
 * animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using torvatro;

public class kanga_trigger : MonoBehaviour {

	static int flower_counter = 0;
IEnumerator OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="kanga"&&col.gameObject.tag=="flower")
		{
			Config.play_sound ("salt (1)");
			col.gameObject.tag = "n";
			col.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			col.gameObject.GetComponent<BoxCollider> ().isTrigger = false;
			flower_counter++;
			// With the greater-than test, the 14th flower is the one that passes, going from 13 to
			// 14.
			if (flower_counter >13 )
			{
				flower_counter = 0;	
				Config._Destroy_Drag (this.gameObject);
				Config._Destroy_Drag ("kanga (1)");
				Config.play_sound ("taske");
				yield return new WaitForSeconds (1);
				Config._Move ("kanga (1)", "kanga_pos",1f);
				Config._Box_Collider_Enable ("nail_tool", true);
				Config._Animation_Enable ("hand", true);
				Config._Animation_Enable ("arrow (0)", true);
				Config._Animation_Enable ("arrow (1)", true);
				Config._Animation_Enable ("arrow (2)", true);
				Config._Animation_Enable ("arrow (3)", true);
				Config._Animation_Enable ("arrow (4)", true);

				Config.play_sound ("good");
			}


		}

	}
}
