/*
 * Picks at random what the pony wants when the scene starts, either a fruit from basket1, a fruit
 * from basket2, or water, and records the choice in GameManager. It enables only the collider for
 * the wanted item and shows that item's sprite in the think bubble. The button handler zeroes
 * fill_amount and goes to decoration_scene on 2 or back to wash_4.
 */
using UnityEngine;
using torvatro;

public class wash_5 : MonoBehaviour {

	public Sprite[] eats;
	public GameObject pony,drink_pony;

	void Start () {

		// With int arguments, Random.Range excludes the upper bound, so the value is 0, 1 or 2.
		GameManager.Instance.fruit_wanted = Random.Range (0, 3);
		GameManager.Instance.last_fruit_wanted = GameManager.Instance.fruit_wanted;

		Config._Animation_Enable("think",false);
		// Rebind resets the Animator, so the think animation starts from the beginning when it is
		// enabled again.
		GameObject.Find ("think").GetComponent<Animator> ().Rebind ();

		if (GameManager.Instance.fruit_wanted == 0) {
			Config._Box_Collider_Enable (GameObject.Find ("basket1").transform.GetChild (1).gameObject, true);
			Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [0]);
			Config._Animation_Enable("think",true);
			Debug.Log ("i need eat1");
			} else {
			if (GameManager.Instance.fruit_wanted == 1) {
				Config._Box_Collider_Enable (GameObject.Find ("basket2").transform.GetChild (1).gameObject, true);
				Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [1]);
				Config._Animation_Enable("think",true);
				Debug.Log ("i need eat2");
				} else {
				Debug.Log ("i want water");
				Config._Box_Collider_Enable("water_bowl",true);
				Config._Box_Collider_Enable("pony_collider",true);
				Config._Change_Sprite ("eat2", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [2]);
				Config._Animation_Enable("think",true);
				}
			}

		// Only the fruit choices set apple1 (1), using the eats sprite whose index matches the
		// choice.
		if (GameManager.Instance.fruit_wanted == 0 || GameManager.Instance.fruit_wanted == 1) 
		{
			Config._Change_Sprite ("apple1 (1)", GameObject.Find ("GameObject").GetComponent<wash_5> ().eats [GameManager.Instance.fruit_wanted]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void button(int i)
	{
		GameManager.Instance.fill_amount = 0f;

		Config._Button_Enable("next_button",false);

		if(i == 2)
			Application.LoadLevel("decoration_scene");
		else
			Application.LoadLevel("wash_4");
	}
}
