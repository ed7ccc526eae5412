/*
 * Runs a scripted medicine step when a box enters its matching target: each of three branches
 * pairs one box name with one target name, and any other pairing does nothing. Because
 * OnTriggerEnter returns IEnumerator, Unity runs it as a coroutine, and each branch follows the
 * same timeline: move and rotate the box onto a placed copy, hide the box and animate the copy,
 * return the copy to "medicine_box_pos", then reveal a cream sprite and pulse a particle effect.
 * Scene state is reached through the wash_1 component on the object named "GameObject".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using torvatro;

public class medice_trigger : MonoBehaviour {

    /// <summary>
    /// The branch is picked from both names: "medicine_box (1)" entering "red (2)" takes the second
    /// branch, while "medicine_box" entering "red (2)" matches none and the coroutine ends at once.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (gameObject.transform.name == "medicine_box" && col.gameObject.name == "red (1)")
        {
            Config._change_layer("hand (1)", -1);
            Config._change_layer("arrow (0)", -1);
            Config._Destroy_Drag(gameObject);
            Config._Move(gameObject, "medicine_box_pos1", 0.5f);
            Config.Rotate_To(gameObject, "medicine_box_pos1", 0.5f);
            // This wait equals the 0.5 s duration passed to the move and rotate calls, so the box
            // is hidden only after that span; the later 0.5 s waits pair with the return move in
            // the same way.
            yield return new WaitForSeconds(0.5f);

            Config._Sprite_Renderer_Enable(gameObject, false);
            Config._Sprite_Renderer_Enable("medicine_box_pos1", true);
            Config._Sprite_Renderer_Enable("wash (6)", true);

            Config._Animation_Enable("medicine_box_pos1", true);
            Config.play_sound("bubble (1)", 1);

            // The 1.5 s wait gives the copy's animation time to play before the wash sprite is
            // swapped for the cream sprite.
            yield return new WaitForSeconds(1.5f);

            Config._Sprite_Renderer_Enable("wasg_cream1", true);
            Config._Sprite_Renderer_Enable("wash (6)", false);
            Config._Animation_Enable("medicine_box_pos1", false);

            Config.Rotate_To("medicine_box_pos1", 0,0.5f);
            Config._Move("medicine_box_pos1", "medicine_box_pos", 0.5f);
            yield return new WaitForSeconds(0.5f);

            // This branch uses index 1 and the second branch uses index 2, so medicine_tools needs
            // at least three entries; the third branch activates none.
            GameObject.Find("GameObject").GetComponent<wash_1>().medicine_tools[1].SetActive(true);
            // GameObject.Find returns only active objects, so the copy is looked up here while it
            // is still active.
            GameObject.Find("medicine_box_pos1").SetActive(false);
            Config._Sprite_Renderer_Enable(col.gameObject, false);

            Config._Animation_Enable("wasg_cream1", true);
            Config._Particle_Mode("cr1", 1);
            // The particle mode stays at 1 for two seconds and is then set back to 0.
            yield return new WaitForSeconds(2f);
            Config._Particle_Mode("cr1", 0);
        }
        else if (gameObject.transform.name == "medicine_box (1)" && col.gameObject.name == "red (2)")
        {
            // Unlike the first branch, only the arrow layer is changed here and "hand (1)" is left
            // as it is.
            Config._change_layer("arrow (3)", -1);
            Config._Destroy_Drag(gameObject);
            Config._Move(gameObject, "medicine_box_pos2", 0.5f);
            Config.Rotate_To(gameObject, "medicine_box_pos2", 0.5f);
            yield return new WaitForSeconds(0.5f);

            Config._Sprite_Renderer_Enable(gameObject, false);
            Config._Sprite_Renderer_Enable("medicine_box_pos2", true);

            // This pairing shows wash7 from wash_1 during the 1.5 s animation instead of the "wash
            // (6)" sprite; the third pairing uses wash8 in the same way.
            GameObject.Find("GameObject").GetComponent<wash_1>().wash7.SetActive(true);
            Config._Animation_Enable("medicine_box_pos2", true);



            yield return new WaitForSeconds(1.5f);

            Config._Sprite_Renderer_Enable("wasg_cream2", true);
            GameObject.Find("GameObject").GetComponent<wash_1>().wash7.SetActive(false);
            Config._Animation_Enable("medicine_box_pos2", false);


            Config.Rotate_To("medicine_box_pos2", 0,0.5f);
            Config._Move("medicine_box_pos2", "medicine_box_pos", 0.5f);
            yield return new WaitForSeconds(0.5f);

            GameObject.Find("GameObject").GetComponent<wash_1>().medicine_tools[2].SetActive(true);
            GameObject.Find("medicine_box_pos2").SetActive(false);
            Config._Sprite_Renderer_Enable(col.gameObject, false);

            Config._Animation_Enable("wasg_cream2", true);
            Config._Particle_Mode("cr2", 1);
            yield return new WaitForSeconds(2f);
            Config._Particle_Mode("cr2", 0);

        }
        else if (gameObject.transform.name == "medicine_box (2)" && col.gameObject.name == "red")
        {
            Config._change_layer("arrow (4)", -1);
            Config._Destroy_Drag(gameObject);
            Config._Move(gameObject, "medicine_box_pos3", 0.5f);
            Config.Rotate_To(gameObject, "medicine_box_pos3", 0.5f);
            yield return new WaitForSeconds(0.5f);

            Config._Sprite_Renderer_Enable(gameObject, false);
            Config._Sprite_Renderer_Enable("medicine_box_pos3", true);

            GameObject.Find("GameObject").GetComponent<wash_1>().wash8.SetActive(true);
            Config._Animation_Enable("medicine_box_pos3", true);

            yield return new WaitForSeconds(1.5f);

            Config._Sprite_Renderer_Enable("wasg_cream3", true);
            GameObject.Find("GameObject").GetComponent<wash_1>().wash8.SetActive(false);
            Config._Animation_Enable("medicine_box_pos3", false);


            Config.Rotate_To("medicine_box_pos3", 0,0.5f);
            Config._Move("medicine_box_pos3", "medicine_box_pos", 0.5f);
            yield return new WaitForSeconds(0.5f);
            // The third pairing leaves "medicine_box_pos3" active and enables no medicine_tools
            // entry; after the cream burst it plays "good", brings the next and back buttons in
            // over 1 s and turns off the "Cube" collider.
            Config._Sprite_Renderer_Enable(col.gameObject, false);
            Config._Animation_Enable("wasg_cream3", true);
            Config._Particle_Mode("cr3", 1);
            Config.play_sound("taske", 1);
            yield return new WaitForSeconds(2f);
            Config._Particle_Mode("cr3", 0);
            Config.play_sound("good", 1);

            Config._Move("next_button", 3.7f,-2.12f, 1, "bounce");
            Config._Move("back_button", -3.99f, -2.12f, 1, "bounce");
            Config._Box_Collider_Enable("Cube", false);
        }

    }

    void Arrow_Off(GameObject ob)
    {
        if (ob.name == "red (1)")
        {
        }
      else  if (ob.name == "red (2)")
        {
        }
        else if (ob.name == "red")
        {
        }
    }
}
