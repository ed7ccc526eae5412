/*
 * The button handler disables next_button, then loads wash_4 when given 2 and wash_2 for any other
 * value.
 */
using UnityEngine;
using torvatro;

public class wash_3 : MonoBehaviour {

    public GameObject germs,cicle;

	
	void Start () {
        
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	void button(int i)
	{
		Config._Button_Enable ("next_button", false);

		if (i == 2)
			Application.LoadLevel ("wash_4");
		else
			Application.LoadLevel ("wash_2");
	}
}
