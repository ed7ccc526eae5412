/*
 * Holds handlers that move tools and play sounds. laser turns off the struck object's collider,
 * hides its partner object and counts hits in a static counter that all instances share. After
 * more than 3 hits, Update parks the ear tool, brings in the next and back buttons and hides "in".
 * loading_fill ends the dryer step and makes kangi usable.
 */
using UnityEngine;
using torvatro;

public class event_call : MonoBehaviour {

	static int laser_counter;
	void Update ()
	{
		if (laser_counter > 3) 
		{
			laser_counter = 0;
			Config._Destroy_Drag ("ear_tool (1))");	
			Config._Move_X ("ear_tool (1))", 10f, 0.5f);
			Config._Move ("next_button", 4.11f, -2.2f, 1f, "bounce");
			Config._Move ("back_button", -4.12f, -2.2f, 1f, "bounce");
			Config._Sprite_Renderer_Enable ("in", false);
			Config.play_sound ("click (1)",0);
			Config.play_sound ("taske");

		}
	}

	void loading_fill()
	{
		Config.play_sound ("taske");
		Config._Destroy_Drag ("drayer_tool");
		Config._Move ("drayer_tool", "drayer_tool_pos",0.5f);
		Config._Box_Collider_Enable ("kangi", true);
		Config._Animation_Enable ("kangi", true);
		// Moving fill away keeps the object active. germ_trigger later finds it by name, which
		// GameObject.Find can only do for active objects.
		GameObject.Find ("fill").transform.position = new Vector2 (10,10);
		Config._Animation_Enable ("drayer_tool", false);
		Config._Particle_Mode ("Steam", 0);
		Config.play_sound ("blore",0);
	}
	void laser()
	{
		laser_counter++;
		Debug.Log ("laser " + laser_counter);
		Config.play_sound ("taske");
		GameObject.Find ("exposion").transform.position = this.gameObject.transform.position;
		Config._Particle_Mode ("exposion", 1);
		GetComponent<BoxCollider> ().enabled= false;
		// Looks for an active object named this object's name plus "1"; for "abc" that is "abc1".
		// If none exists, Find returns null and this line throws.
		GameObject.Find (this.gameObject.name + "1").SetActive (false);

	}

	void eating_sound()
	{
		Config.play_sound ("bunny_eat (1)");
	}
	void Sparking_Sound()
	{
		Config.play_sound ("gt (1)");
	}
}
