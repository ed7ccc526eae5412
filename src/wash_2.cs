/*
 * The button handler disables next_button, then loads wash_3 when given 2 and wash_1 otherwise.
 */
using UnityEngine;
using torvatro;

public class wash_2 : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void button(int i)
	{
		Config._Button_Enable ("next_button", false);

		if (i == 2)
			Application.LoadLevel ("wash_3");
		else
			Application.LoadLevel ("wash_1");
	
	}

}
