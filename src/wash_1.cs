using UnityEngine;
using torvatro;

public class wash_1 : MonoBehaviour {

	public GameObject[] nail_tools;
	public GameObject[] medicine_tools;
	public GameObject wash7,wash8;

	void Awake()
	{
		Config._change_layer ("hand",110);
	
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Takes 2 for next; any other value loads the main menu.
	/// </summary>
	void button(int i)
	{
		Config._Button_Enable("next_button",false);

		// Next leads on to wash_2.
		if(i == 2)
			Application.LoadLevel("wash_2");
		else
			Application.LoadLevel("main_menu");
	}
}
