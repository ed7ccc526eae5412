/*
 * Acts by the name of the object it sits on. While drayer_tool overlaps one of three hair regions,
 * the loading bar and that region's hair1_ animations run, and they stop on exit. kangi hides each
 * rough_hair it touches and counts it in a static counter that all instances share. Once more than
 * 53 are counted, Update resets the count, parks kangi and starts ear_tool, which a second later
 * makes the ear tool usable and shows the arrow.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class drayer_trigger : MonoBehaviour {

    static int rough_counter = 0;




	void Update () {
		if (rough_counter > 53)
		{
			rough_counter = 0;
			Config._Destroy_Drag ("kangi");
			Config._Move ("kangi", "kangi_pos", 0.5f);
			StartCoroutine (ear_tool (   ));
		}
	}

	IEnumerator ear_tool()
	{
		yield return new WaitForSeconds (1f);
		Config._Box_Collider_Enable ("ear_tool", true);
		Config._Animation_Enable ("ear_tool", true);
		Config._Animation_Enable ("arrow", true);
		Config.play_sound ("taske");

	}
	void OnTriggerEnter(Collider col)
	{
		if (this.gameObject.transform.name == "drayer_tool" && col.gameObject.tag == "hairs") 
		{
			Config._Animation_Enable ("loadingBarFront", true);
			if (col.gameObject.name == "hair_top") 
			{
				Config._Animation_Enable ("loadingBarFront", true);
				// hair_top drives hair1_ (0) to (3), back_top_hair drives (4) to (8), and
				// back_hairs drives (9) to (18). OnTriggerExit stops the same ranges.
				for (int i = 0; i < 4; i++) 
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", true);
				}
			}
			if (col.gameObject.name == "back_top_hair")
			{
				Config._Animation_Enable ("loadingBarFront", true);
				for (int i =4; i <9; i++)
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", true);
				}
			}
			if (col.gameObject.name == "back_hairs") 
			{
				for (int i = 9; i <19; i++)
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", true);
				}

			}

		}
		if (this.gameObject.transform.name == "kangi" && col.gameObject.tag == "rough_hair") 
		{
			// Stops kangi's own animation on each rough hair it touches.
			Config._Animation_Enable (this.gameObject, false);

            if (col.gameObject)
            {
                rough_counter++;
            }
            
            Debug.Log ("hair rough "+rough_counter);
			Debug.Log ("kianigifji");
			// With the hair's collider off it cannot enter again, so each rough hair is counted at
			// most once.
			Config._Box_Collider_Enable (col.gameObject, false);
			Config._Sprite_Renderer_Enable (col.gameObject, false);
			Config.play_sound ("ranfa (1)");
		}

	}

	/// <summary>
	/// Mirrors the enter handler: it stops the loading bar and the animations of the hair region
	/// being left.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if (this.gameObject.transform.name == "drayer_tool" && col.gameObject.tag == "hairs") 
		{
			Config._Animation_Enable ("loadingBarFront", false);
			if (col.gameObject.name == "hair_top") 
			{
				for (int i = 0; i < 4; i++) 
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", false);
				}
			}
			if (col.gameObject.name == "back_top_hair")
			{

				for (int i = 4; i < 9; i++)
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", false);
				}
			}
			if (col.gameObject.name == "back_hairs") 
			{

				for (int i = 9; i < 19; i++) 
				{
					Config._Animation_Enable ("hair1_ (" + i + ")", false);
				}

			}

		}
	}
}
