using UnityEngine;
using torvatro;
using UnityEngine.SceneManagement;

public class main_scene : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	/// <summary>
	/// Button disabled first so a double tap cannot load the wash scene twice.
	/// </summary>
	void Play_Button()
	{
		Config._Button_Enable ("Play_Button", false);
        Config.play_sound("coin");
		Application.LoadLevel ("wash_1");

	}
}
