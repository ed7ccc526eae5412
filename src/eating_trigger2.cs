/*
 * Works like eating_trigger, but uses the wash_5 eats array, holders basket1 and basket2, and
 * different button positions. An eaten item is cloned only when fruit_wanted is 0 or 1. When the
 * new draw gives 2, the character wants water: water_bowl and pony_collider colliders are enabled,
 * and water_bowl gets a Drag component if it has none.
 */
using torvatro;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

using UnityEngine.UI;
public class eating_trigger2 : MonoBehaviour {
     
	bool is_Again= false ;
	int app_count =1;
    GameObject ob;
    GameObject ob1;


    IEnumerator OnTriggerEnter(Collider col)
    {
        if(this.gameObject.transform.name=="eating_collider2")
        {
			if(col.gameObject.tag=="eat_2")
			{
				Config._Animation_Enable ("think", false);
				GameObject.Find ("think").GetComponent<Animator> ().Rebind ();
				Config._Sprite_Renderer_Enable ("think", false);
				Config._Sprite_Renderer_Enable ("think (1)", false);
				Config._Sprite_Renderer_Enable ("think2", false);
				Config._Sprite_Renderer_Enable ("eat2", false);
				app_count++;
				// The bar grows in 0.2 steps while below 1; later items bring in the next and back
				// buttons instead.
				if (GameManager.Instance.fill_amount < 1) {

					Debug.Log (GameManager.Instance.fill_amount + "amout fill");
					GameManager.Instance.fill_amount = GameManager.Instance.fill_amount + 0.2f;
					GameObject.Find ("loadingBarFront").GetComponent<Image> ().fillAmount = GameManager.Instance.fill_amount;

				} else {

					Config._Move ("next_button", 4.11f, -2.2f, 1f, "bounce");
					Config._Move ("back_button", -4.12f, -2.2f, 1f, "bounce");

				}


				Config._Box_Collider_Enable (col.gameObject, false);

// For fruit_wanted 2, no clone is made and the item is only destroyed.
if (GameManager.Instance.fruit_wanted == 0) {
					ob = (GameObject)Instantiate (col.gameObject, GameObject.Find ("pos").transform.position, GameObject.Find ("pos").transform.rotation);
					ob.transform.parent = GameObject.Find ("basket1").transform;
					ob.name = "eat1_clone";
				} else if (GameManager.Instance.fruit_wanted == 1) {
					ob1 = (GameObject)Instantiate (col.gameObject, GameObject.Find ("pos2").transform.position, GameObject.Find ("pos2").transform.rotation);
					ob1.transform.parent = GameObject.Find ("basket2").transform;
					ob1.name = "eat2_clone";

				} 
				Destroy (col.gameObject);
			
				Config._Animation_Enable("open",true);
				yield	return new WaitForSeconds (2.3f);
				Config._Animation_Enable ("open", false);
				GameObject.Find ("open").GetComponent<Animator> ().Rebind ();
				// Gives 0, 1 or 2; a 2 leads to the water branch below.
				GameManager.Instance.fruit_wanted = UnityEngine.Random.Range (0, 3);
				GameManager.Instance.last_fruit_wanted = GameManager.Instance.fruit_wanted;
				iTween.RotateTo(GameObject.Find("face1"),iTween.Hash("z",-3f,"easeType",iTween.EaseType.linear,"time",.3f,"looptype","pingpong"));
				Config.play_sound ("girl_smile (1)");
				yield return new WaitForSeconds(0.9f);
				iTween.Stop(GameObject.Find("face1"));
				iTween.RotateTo(GameObject.Find("face1"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",0.1f));
				if (GameManager.Instance.fruit_wanted == 0) {
					// The basket needs at least two children for GetChild(1).
					Config._Box_Collider_Enable (GameObject.Find ("basket1").transform.GetChild(1).gameObject, true);
					Debug.Log ("i need eat1");
					Config._Change_Sprite ("eat2",GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [0]);
					Config._Animation_Enable("think",true);
				} else if (GameManager.Instance.fruit_wanted == 1) {
					Config._Box_Collider_Enable (GameObject.Find ("basket2").transform.GetChild(1).gameObject, true);
					Debug.Log ("i need eat2");
					Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [1]);
					Config._Animation_Enable("think",true);

				} else {
					// Reached for any value other than 0 or 1.
					Debug.Log("i want water");
					Config._Box_Collider_Enable ("water_bowl", true);
					Config._Box_Collider_Enable ("pony_collider", true);
					Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [2]);
					Config._Animation_Enable ("think", true);
					// Checking first means a repeated water request does not add a second Drag to
					// water_bowl.
					if (!GameObject.Find ("water_bowl").GetComponent<Drag> ())
					{
						Config.Add_Drag ("water_bowl");
					}
				}

			}
			// apple1 (1) only takes a fruit sprite, so a water request leaves it unchanged. This
			// test runs on any entry, and for an eat_2 item it runs after the waits.
			if (GameManager.Instance.fruit_wanted == 0 || GameManager.Instance.fruit_wanted == 1) {
				Config._Change_Sprite ("apple1 (1)", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [GameManager.Instance.fruit_wanted]);
			}
        }

        
    }

    /// <summary>
    /// Draws fruit_wanted as 0 or 1 only, and returns true when it equals last_fruit_wanted.
    /// </summary>
    bool Random_Again()
	{
		GameManager.Instance.fruit_wanted = UnityEngine.Random.Range (0, 2);
		if (GameManager.Instance.last_fruit_wanted == GameManager.Instance.fruit_wanted) {
			return true;
		}
		return false;
	}
}
