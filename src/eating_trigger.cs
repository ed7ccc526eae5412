/*
 * Feeds a character. When an object tagged eat_2 enters eating_collider2, the thought bubble is
 * hidden, and GameManager's shared fill amount grows by 0.2 while it is below 1. The item is
 * cloned into holder b1, b2 or b3, chosen by fruit_wanted, and the original is destroyed. The
 * coroutine then plays the open animation, draws a new fruit_wanted, shakes face1, and re-enables
 * a collider in the matching holder. It shows the wanted food from the eats array of the wash_4
 * component on the object named GameObject.
 */
using torvatro;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

using UnityEngine.UI;
public class eating_trigger : MonoBehaviour {
     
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
				// From 0 the bar goes 0.2, 0.4 and so on. The next and back buttons come in only
				// on an item eaten after the amount is no longer below 1, and the bar is not
				// redrawn in that branch.
				if (GameManager.Instance.fill_amount < 1) {
                    
					Debug.Log (GameManager.Instance.fill_amount + "amout fill");
					GameManager.Instance.fill_amount = GameManager.Instance.fill_amount + 0.2f;
					GameObject.Find ("loadingBarFront").GetComponent<Image> ().fillAmount = GameManager.Instance.fill_amount;

				} else {
					
					Config._Move ("next_button", 3.84f, -0.9f, 1f, "bounce");
					Config._Move ("back_button", -2.58f, -0.9f, 1f, "bounce");

				}


				// Instantiate copies this disabled collider, so the clone also starts with its
				// collider off.
				Config._Box_Collider_Enable (col.gameObject, false);

if (GameManager.Instance.fruit_wanted == 0) {
					// Each clone is placed at the pos, pos2 or pos3 marker under b1, b2 or b3. A
					// fruit_wanted outside 0 to 2 makes no clone.
					ob = (GameObject)Instantiate (col.gameObject, GameObject.Find ("pos").transform.position, GameObject.Find ("pos").transform.rotation);
					ob.transform.parent = GameObject.Find ("b1").transform;
					ob.name = "eat1_clone";
				} else if (GameManager.Instance.fruit_wanted == 1) {
					ob1 = (GameObject)Instantiate (col.gameObject, GameObject.Find ("pos2").transform.position, GameObject.Find ("pos2").transform.rotation);
					ob1.transform.parent = GameObject.Find ("b2").transform;
					ob1.name = "eat2_clone";

				} else if (GameManager.Instance.fruit_wanted == 2) {
					{
						ob1 = (GameObject)Instantiate (col.gameObject, GameObject.Find ("pos3").transform.position, GameObject.Find ("pos3").transform.rotation);
						ob1.transform.parent = GameObject.Find ("b3").transform;
						ob1.name = "eat3_clone";

					}
				}
				Destroy (col.gameObject);
			
				Config._Animation_Enable("open",true);
				yield	return new WaitForSeconds (2.3f);
				Config._Animation_Enable ("open", false);
				GameObject.Find ("open").GetComponent<Animator> ().Rebind ();
				// With int arguments, Range(0, 3) gives 0, 1 or 2, because the upper bound is
				// excluded.
				GameManager.Instance.fruit_wanted = UnityEngine.Random.Range (0, 3);
				// The copy in last_fruit_wanted is what Random_Again compares against.
				GameManager.Instance.last_fruit_wanted = GameManager.Instance.fruit_wanted;
				iTween.RotateTo(GameObject.Find("face1"),iTween.Hash("z",-3f,"easeType",iTween.EaseType.linear,"time",.3f,"looptype","pingpong"));
				Config.play_sound ("girl_smile (1)");
				yield return new WaitForSeconds(0.9f);
				// Ends the ping-pong shake after 0.9 seconds and sets face1's z rotation back to
				// 0.
				iTween.Stop(GameObject.Find("face1"));
				iTween.RotateTo(GameObject.Find("face1"),iTween.Hash("z",0,"easeType",iTween.EaseType.linear,"time",0.1f));
				if (GameManager.Instance.fruit_wanted == 0) {
					// GetChild(1) is the holder's second child, so b1 needs at least two children.
					Config._Box_Collider_Enable (GameObject.Find ("b1").transform.GetChild(1).gameObject, true);
                    Debug.Log ("i need eat1");
					Config._Change_Sprite ("eat2",GameObject.Find ("GameObject").GetComponent<wash_4> ().eats [0]);
					Config._Animation_Enable("think",true);
				} else if (GameManager.Instance.fruit_wanted == 1) {
					Config._Box_Collider_Enable (GameObject.Find ("b2").transform.GetChild(1).gameObject, true);
                    Debug.Log ("i need eat2");
					Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_4> ().eats [1]);
					Config._Animation_Enable("think",true);

				} else {
					// Reached for any value other than 0 or 1, which here means 2.
					Config._Box_Collider_Enable (GameObject.Find ("b3").transform.GetChild(1).gameObject, true);
                    Debug.Log("i need eat3");
					Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_4> ().eats [2]);
					Config._Animation_Enable("think",true);

				}

			}
			// Runs on every entry into eating_collider2, even for objects without the eat_2 tag.
			// For an eat_2 item it runs only after the waits, so it uses the newly drawn
			// fruit_wanted.
			Config._Change_Sprite ("apple1 (1)", GameObject.Find ("GameObject").GetComponent<wash_4> ().eats[GameManager.Instance.fruit_wanted]);
        }

        
    }
   
    /// <summary>
    /// Draws only 0 or 1 and reports whether it repeats the previous choice, kept in
    /// last_fruit_wanted.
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
