/*
 * Counts bubbles that enter the object named destroy_collider and hides each one. The counter is
 * static, so all instances share it. After more than 338 bubbles, Update resets the count, starts
 * the dryer animation, stops the bubble particles and plays a sound. shower_func then parks the
 * shower tool, and a second later it enables the water-drop, dryer and brush colliders.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class destroy_collider : MonoBehaviour {

   static int shower_counter = 0;


	void Update ()
	{
		if (shower_counter > 338)
		{
			shower_counter = 0;
			StartCoroutine(shower_func());
			Config._Animation_Enable ("drayer", true);
			Config._Particle_Mode ("bubble_particle", 0);
			Config.play_sound ("task");
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(this.gameObject.transform.name=="destroy_collider"&&col.gameObject.tag=="bubble")
		{
			shower_counter++;
			col.gameObject.SetActive (false);
		}
	}

	IEnumerator shower_func()
	{
		Config._Destroy_Drag ("shower_tool");
		Config._Move ("shower_tool", "nail_tool_pos", 0.5f);
		yield return new WaitForSeconds (1);
		Water_Colliders (true);
		Config._Box_Collider_Enable ("drayer", true);
		Config._Box_Collider_Enable ("brush", true);
	}
	void Water_Colliders(bool flag)
	{
		// Enables colliders on water drop (1) through water drop (288).
		for (int i = 1; i < 289; i++) 
		{
			Config._Box_Collider_Enable ("water drop ("+i+")", true);
		}
	}

}
