/*
 * Drives a washing step: the same script sits on several colliders and chooses what to do from its
 * own object name and the name or tag of whatever enters. While the shower tool overlaps the pony
 * collider, the shower effects and the shower collider are on. Drops reaching the shower and drops
 * reaching the dryer are counted separately, and Update runs a follow-up once either count passes
 * its threshold. The counters are static, so every instance adds to the same totals.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class shower_trigger : MonoBehaviour {

    static int shower_counter = 0, drayer_counter = 0;

    void Update()
    {
        // This fires on the 281st counted drop, and resetting the count first keeps the coroutine
        // from starting again on the next frame.
        if(shower_counter > 280)
        {
            shower_counter = 0;
            StartCoroutine(shower_func());
        }

        // This fires on the 288th drop that reaches the dryer and moves both navigation buttons
        // into view.
        if (drayer_counter > 287)
        {
            drayer_counter = 0;

            Config.play_sound("task", 1);
            Config._Move("next_button", 3.7f, -2.61f, 1f, "bounce");
            Config._Move("back_button", -3.99f, -2.61f, 1f, "bounce");
            Config._Particle_Mode("Gud", 1);
            StartCoroutine(drayer_func());
        }
    }

    void OnTriggerEnter (Collider col)
    {
        if(transform.name == "shower_collider" && col.gameObject.tag == "water_drops")
        {
            shower_counter++;
            // Turning off the drop's collider keeps the same drop from being counted again.
            Config._Box_Collider_Enable(col.gameObject, false);
            Config._Animation_Enable(col.gameObject, true);
        }

        if(transform.name == "shower_collider" && col.gameObject.tag == "bubble")
        {
            col.gameObject.GetComponent<Animator>().enabled = true;
            col.gameObject.GetComponent<Rigidbody>().useGravity = true;
            // Any bubble that touches the shower starts all four dust animations.
            Dust_Anime(true);
        }

        if(transform.name == "pony_collider" && col.gameObject.name == "shower_tool")
        {
            Config._Particle_Mode("shower", 1);
            Config.play_sound("water (1)", 1);
            // The shower collider stays active only while the tool is inside the pony collider,
            // and OnTriggerExit turns it back off.
            Config._Box_Collider_Enable("shower_collider", true);
        }

        if(transform.name == "drayer" && col.gameObject.tag == "water_drops")
        {
            drayer_counter++;
            Config._Box_Collider_Enable(col.gameObject, false);
            Config._Sprite_Renderer_Enable(col.gameObject, false);
        }
    }

    void OnTriggerExit (Collider col)
    {
        if(transform.name == "shower_collider" && col.gameObject.tag == "water_drops")
        {
            Config._Animation_Enable(col.gameObject, false);
        }

        if (transform.name == "pony_collider" && col.gameObject.name == "shower_tool")
        {
            Config._Particle_Mode("shower", 0);
            Config.play_sound("water (1)", 0);
            Config._Box_Collider_Enable("shower_collider", false);
        }
    }

    void Bubble_Colliders(bool flag)
    {
        // This enables the colliders named "bubble (1)" through "bubble (343)".
        for (int i = 1; i < 344; i++)
        {
            Config._Box_Collider_Enable("bubble (" + i + ")",true);
        }
    }

    IEnumerator shower_func()
    {
        Config._Destroy_Drag("shower_tool");
        Config._Move("shower_tool", "nail_tool_pos", 0.5f);
        yield return new WaitForSeconds(1f);
        Bubble_Colliders(true);
        Config._Box_Collider_Enable("brush", true);
        Config._Animation_Enable("brush", true);
        Config.play_sound("task", 1);
    }

    void Dust_Anime(bool flag)
    {
        Config._Animation_Enable("dust", flag);
        Config._Animation_Enable("face_dust", flag);
        Config._Animation_Enable("hair_dust", flag);
        Config._Animation_Enable("tail_dust", flag);
    }

    IEnumerator drayer_func()
    {
        yield return new WaitForSeconds(0.5f);
        Config._Destroy_Drag("drayer");
        Config._Move("drayer", "drayer_pos", 0.5f);
        Config._Particle_Mode("bubble_particle", 0);
        Config.play_sound("towel (1)", 0);
       
    }
}
