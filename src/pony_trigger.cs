/*
 * Plays the grooming steps that happen when a tool is dropped on the pony's collider. The powder
 * tool comes first, and its branch ends by enabling the "ear_tool" collider. Four ear tools then
 * follow one pattern: move onto a placed copy, destroy the dragged tool, animate the copy with a
 * particle burst, then slide it to "ear_tool_poss" and hide it. The first three activate
 * polishing_objects 0 to 2 on wash_4; the fourth picks the pony's random food want into
 * GameManager.Instance and enables one basket collider. OnTriggerEnter runs as a Unity coroutine
 * because it returns IEnumerator.
 */
using UnityEngine;
using System.Collections;
using torvatro;

public class pony_trigger : MonoBehaviour {

    IEnumerator OnTriggerEnter(Collider col)
    {
        if (gameObject.transform.name == "pony_collider")
        {
            // The powder check is a separate if from the ear tool chain, so both are tested; the
            // names differ, so at most one branch runs for each entry.
            if (col.gameObject.name == "powder_tool")
            {
                // The powder step changes the "hand" layer, while each ear tool branch changes
                // "hand (1)".
                Config._change_layer("hand", -1);
                Config._Destroy_Drag(col.gameObject);
                Config._Move(col.gameObject, "powder_tool_pos", 0.5f);
                // The wait equals the 0.5 s move, so the tool is hidden and its copy shown only
                // once that span has passed.
                yield return new WaitForSeconds(0.5f);

                
                Config._Sprite_Renderer_Enable(col.gameObject, false);
                Config._Sprite_Renderer_Enable("powder_tool_pos", true);

                Config._Animation_Enable("powder_tool_pos", true);
                Config._Particle_Mode("Steam", 1);



                Config.play_sound("powder (1)", 1);
                // For the 2 s powder effect the face is swapped: eye_brow_top is hidden and five
                // closed-eye sprites are shown. The same six names are reversed afterwards, so
                // both lists must be kept in step.
                Config._Sprite_Renderer_Enable("eye_brow_top", false);
                Config._Sprite_Renderer_Enable("close_eyes", true);
                Config._Sprite_Renderer_Enable("eye_brow_belw", true);
                Config._Sprite_Renderer_Enable("eye_brow_rbl", true);
                Config._Sprite_Renderer_Enable("main (6)", true);
                Config._Sprite_Renderer_Enable("main (8)", true);


                yield return new WaitForSeconds(2f);
                Config._Particle_Mode("Steam", 0);
                Config._Animation_Enable("powder_tool_pos", false);

                // The powder copy is sent toward "drayer_tool_pos" with no wait, and this branch
                // never hides it.
                Config._Move("powder_tool_pos", "drayer_tool_pos", 0.5f);


                Config._Sprite_Renderer_Enable("eye_brow_top", true);
                Config._Sprite_Renderer_Enable("close_eyes", false);
                Config._Sprite_Renderer_Enable("eye_brow_belw", false);
                Config._Sprite_Renderer_Enable("eye_brow_rbl", false);
                Config._Sprite_Renderer_Enable("main (6)", false);
                Config._Sprite_Renderer_Enable("main (8)", false);

                
                Config._Animation_Enable("pony_character", true);

                // The powder branch ends by enabling the ear_tool collider and the "hand (1)"
                // animation, which is the object whose layer the next ear tool branch changes.
                Config._Box_Collider_Enable("ear_tool", true);
                Config._Animation_Enable("hand (1)", true);

                Config.play_sound("taske", 1);
            }

            if (col.gameObject.name == "ear_tool")
            {
                Config._change_layer("hand (1)", -1);
                Config._Destroy_Drag(col.gameObject);
                Config._Move(col.gameObject, "ear_tool_pos", 0.5f);
                yield return new WaitForSeconds(0.5f);
                // The dragged tool is destroyed only after the 0.5 s move; from here on only the
                // copy at "ear_tool_pos" is used.
                Destroy(col.gameObject);
                Config._Sprite_Renderer_Enable("ear_tool_pos", true);


                Config._Animation_Enable("ear_tool_pos", true);
                Config._Particle_Mode("Gud", 1);
                yield return new WaitForSeconds(2f);

                Config._Animation_Enable("ear_tool_pos", false);
                Config._Particle_Mode("Gud", 0);

                // All four ear tools slide their copies to the same "ear_tool_poss" target, each
                // with its own ss1 animation.
                Config._Animation_Enable("ss1", true);
                Config._Move("ear_tool_pos", "ear_tool_poss", 0.5f);
                yield return new WaitForSeconds(0.5f);

                // GameObject.Find skips inactive objects, so the copy is found and hidden here in
                // one step while it is still active.
                GameObject.Find("ear_tool_pos").SetActive(false);
                GameObject.Find("GameObject").GetComponent<wash_4>().polishing_objects[0].SetActive(true);

                // Layer 678 brings the hand hint back for the next tool. The (3) branch skips this,
                // since nothing follows it.
                Config._change_layer("hand (1)", 678);

            }
            else if (col.gameObject.name == "ear_tool (1)")
            {
                // Same sequence as "ear_tool", with the suffix (1) on every object, particle and
                // animation name, and it activates polishing_objects[1].
                Config._change_layer("hand (1)", -1);
                Config._Destroy_Drag(col.gameObject);
                Config._Move(col.gameObject, "ear_tool_pos (1)", 0.5f);
                yield return new WaitForSeconds(0.5f);
                Destroy(col.gameObject);
                Config._Sprite_Renderer_Enable("ear_tool_pos (1)", true);


                Config._Animation_Enable("ear_tool_pos (1)", true);
                Config._Particle_Mode("Gud (1)", 1);
                yield return new WaitForSeconds(2f);

                Config._Animation_Enable("ear_tool_pos (1)", false);
                Config._Particle_Mode("Gud (1)", 0);

                Config._Animation_Enable("ss1 (1)", true);
                Config._Move("ear_tool_pos (1)", "ear_tool_poss", 0.5f);
                yield return new WaitForSeconds(0.5f);

                GameObject.Find("ear_tool_pos (1)").SetActive(false);
                GameObject.Find("GameObject").GetComponent<wash_4>().polishing_objects[1].SetActive(true);

                Config._change_layer("hand (1)", 678);
            }
            else if (col.gameObject.name == "ear_tool (2)")
            {
                // Same sequence again with the suffix (2), and it activates polishing_objects[2].
                Config._change_layer("hand (1)", -1);
                Config._Destroy_Drag(col.gameObject);
                Config._Move(col.gameObject, "ear_tool_pos (2)", 0.5f);
                yield return new WaitForSeconds(0.5f);
                Destroy(col.gameObject);
                Config._Sprite_Renderer_Enable("ear_tool_pos (2)", true);


                Config._Animation_Enable("ear_tool_pos (2)", true);
                Config._Particle_Mode("Gud (2)", 1);
                yield return new WaitForSeconds(2f);

                Config._Animation_Enable("ear_tool_pos (2)", false);
                Config._Particle_Mode("Gud (2)", 0);

                Config._Animation_Enable("ss1 (2)", true);
                Config._Move("ear_tool_pos (2)", "ear_tool_poss", 0.5f);
                yield return new WaitForSeconds(0.5f);

                GameObject.Find("ear_tool_pos (2)").SetActive(false);
                GameObject.Find("GameObject").GetComponent<wash_4>().polishing_objects[2].SetActive(true);

                Config._change_layer("hand (1)", 678);
            }

            else if (col.gameObject.name == "ear_tool (3)")
            {
                // The last ear tool activates no polishing object and leaves "ear_tool_pos (3)"
                // active; instead it starts the food request.
                Config._change_layer("hand (1)", -1);
                Config._Destroy_Drag(col.gameObject);
                Config._Move(col.gameObject, "ear_tool_pos (3)", 0.5f);
                yield return new WaitForSeconds(0.5f);
                Destroy(col.gameObject);
                Config._Sprite_Renderer_Enable("ear_tool_pos (3)", true);


                Config._Animation_Enable("ear_tool_pos (3)", true);
                Config._Particle_Mode("Gud (3)", 1);
                yield return new WaitForSeconds(2f);

                Config._Animation_Enable("ear_tool_pos (3)", false);
                Config._Particle_Mode("Gud (3)", 0);

                Config._Animation_Enable("ss1 (3)", true);
                Config._Move("ear_tool_pos (3)", "ear_tool_poss", 0.5f);
                yield return new WaitForSeconds(0.5f);

                Config.play_sound("taske", 1);

                // As in pony_eat_trigger, the result is 0, 1 or 2. It is kept in last_fruit_wanted as
                // well, and each value enables basket b1, b2 or b3.
                GameManager.Instance.fruit_wanted = Random.Range(0, 3);
                GameManager.Instance.last_fruit_wanted = GameManager.Instance.fruit_wanted;
                // The think animation is turned off and its Animator is rebound before one of the
                // branches below turns it on again, so the bubble animation restarts from its
                // default state.
                Config._Animation_Enable("think",false);

                  GameObject.Find("think").GetComponent<Animator>().Rebind();
                   Debug.Log("fruit wanted" + GameManager.Instance.fruit_wanted);

                // A roll of 2 here shows eats[2] in "eat2" for the third basket, whereas in
                // pony_eat_trigger the same value means the pony wants water.
                if (GameManager.Instance.fruit_wanted == 0)
                {
                    Config._Box_Collider_Enable(GameObject.Find("b1").transform.GetChild(1).gameObject, true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_4>().eats[0]);
                    Config._Animation_Enable("think", true);

                    Debug.Log("i need eat1");

                }
                else if (GameManager.Instance.fruit_wanted == 1)
                {
                    Config._Box_Collider_Enable(GameObject.Find("b2").transform.GetChild(1).gameObject, true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_4>().eats[1]);
                    Config._Animation_Enable("think", true);
                    Debug.Log("i need eat2");

                }
                else
                {
                    Config._Box_Collider_Enable(GameObject.Find("b3").transform.GetChild(1).gameObject, true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_4>().eats[2]);
                    Config._Animation_Enable("think", true);
                    Debug.Log("i need eat3");


                }

                // fruit_wanted indexes eats directly, so wash_4.eats needs at least three entries;
                // unlike pony_eat_trigger, "apple1 (1)" is set for all three outcomes.
                Config._Change_Sprite("apple1 (1)", GameObject.Find("GameObject").GetComponent<wash_4>().eats[GameManager.Instance.fruit_wanted]);

            }



        }
    }
}
