/*
 * Both handlers disable next_button and load another scene, going forward to wash_5_eating or,
 * from button with any value but 2, back to wash_3.
 */
using UnityEngine;
using torvatro;

public class wash_4 : MonoBehaviour {

	public GameObject[] polishing_objects;
	public Sprite[] fruits;
	public Sprite[] eats;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void next_button()
	{
		Config._Button_Enable ("next_button", false);
		Application.LoadLevel ("wash_5_eating");
	}

	void button(int i)
	{
		// Only this handler zeroes the shared fill_amount.
		GameManager.Instance.fill_amount = 0f;

		Config._Button_Enable ("next_button", false);

		if (i == 2)
			Application.LoadLevel ("wash_5_eating");
		else
			Application.LoadLevel ("wash_3");
	}
	
}
