/*
 * Handles the pony drinking and then choosing what it wants next. When the water bowl enters the
 * pony's trigger, the coroutine clears the thought bubble, raises a shared fill amount on
 * GameManager.Instance (or shows the buttons once it is full), and plays a drinking loop by
 * toggling the pony and drink_pony objects from wash_5. It then puts the bowl back and picks a
 * random want. The choice is stored in GameManager.Instance.fruit_wanted, and it decides which
 * collider is switched back on, so it gates the next interaction.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using torvatro;

public class pony_eat_trigger : MonoBehaviour {

    void Update()
    {
    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        if (gameObject.transform.name == "pony_collider")
        {
            if (col.gameObject.name == "water_bowl")
            {
                Config._Animation_Enable("think",false);
                // Animator.Rebind resets the think animator to its default state, so when it is
                // enabled again below, the bubble animation starts over.
                GameObject.Find("think").GetComponent<Animator>().Rebind();

                Config._Sprite_Renderer_Enable("think", false);
                Config._Sprite_Renderer_Enable("think (1)", false);
                Config._Sprite_Renderer_Enable("think2", false);
                Config._Sprite_Renderer_Enable("eat2", false);

                // Each drink adds 0.2 and copies the value to the loading bar image, so from 0 the
                // bar reads 0.2, 0.4 and onward; a visit that finds the value no longer below 1
                // moves the buttons in instead and leaves the value unchanged.
                if (GameManager.Instance.fill_amount < 1)
                {
                    Debug.Log(GameManager.Instance.fill_amount + "amout fill");
                    GameManager.Instance.fill_amount = GameManager.Instance.fill_amount + 0.2f;
                    GameObject.Find("loadingBarFront").GetComponent<Image>().fillAmount = GameManager.Instance.fill_amount;
                    
                }

                else
                {
                    Config._Move("next_button", 4.11f, -2.2f, 1, "bounce");
                    Config._Move("back_button", -4.12f, -2.2f, 1, "bounce");
                }
                Config._Destroy_Drag(col.gameObject);
                Config._Box_Collider_Enable(col.gameObject, true);
                // The move and the scale both take 0.5 s toward "water_bowl_pos", matching the
                // wait that follows.
                Config._Move(col.gameObject, "water_bowl_pos", 0.5f);

                Config._Scale(col.gameObject, "water_bowl_pos", 0.5f);
                yield return new WaitForSeconds(0.5f);

                // Drinking runs as 2 s shown, 0.5 s paused and 1 s shown, with the drink sound
                // started and stopped at each switch, which ends about 4 s after the bowl starts
                // moving.
                GameObject.Find("GameObject").GetComponent<wash_5>().pony.SetActive(false);
                GameObject.Find("GameObject").GetComponent<wash_5>().drink_pony.SetActive(true);

                Config.play_sound("drink_s", 1);
                yield return new WaitForSeconds(2f);
                Config.play_sound("drink_s", 0);
                GameObject.Find("GameObject").GetComponent<wash_5>().pony.SetActive(true);
                GameObject.Find("GameObject").GetComponent<wash_5>().drink_pony.SetActive(false);
                yield return new WaitForSeconds(0.5f);
                Config.play_sound("drink_s", 1);
                GameObject.Find("GameObject").GetComponent<wash_5>().pony.SetActive(false);
                GameObject.Find("GameObject").GetComponent<wash_5>().drink_pony.SetActive(true);
                yield return new WaitForSeconds(1f);
                Config.play_sound("drink_s", 0);
                GameObject.Find("GameObject").GetComponent<wash_5>().pony.SetActive(true);
               GameObject.Find("GameObject").GetComponent<wash_5>().drink_pony.SetActive(false);



                // The bowl is sent back to fixed coordinates and unit scale rather than to a named
                // position.
                Config._Move("water_bowl", -0.1100001f,0.48f, 0.5f);
                Config._Scale("water_bowl", 1, 1, 0.5f);

                // With int bounds Random.Range excludes the upper bound, so the value is 0, 1 or
                // 2. For 0 and 1 the collider on child 1 of basket1 or basket2 is enabled; for 2
                // the bowl collider, the pony collider and the bowl's drag are restored, so this
                // water cycle can run again.
                GameManager.Instance.fruit_wanted = Random.Range(0, 3);
                if (GameManager.Instance.fruit_wanted == 0)
                {
                    Config._Box_Collider_Enable(GameObject.Find("basket1").transform.GetChild(1).gameObject, true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_5>().eats[0]);
                    Config._Animation_Enable("think", true);

                   Debug.Log("i need eat1");

                }
                else if (GameManager.Instance.fruit_wanted == 1)
                {
                    Config._Box_Collider_Enable(GameObject.Find("basket2").transform.GetChild(1).gameObject, true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_5>().eats[1]);
                    Config._Animation_Enable("think", true);
                    Debug.Log("i need eat2");
                    
                }
                else
                {
                    Debug.Log("i want water");
                    Config._Box_Collider_Enable("water_bowl", true);
                    Config._Box_Collider_Enable("pony_collider", true);
                    Config._Change_Sprite("eat2", GameObject.Find("GameObject").GetComponent<wash_5>().eats[2]);
                    Config._Animation_Enable("think", true);
                   
                    Config.Add_Drag("water_bowl");
                }

              
            }

            // This check sits outside the water_bowl branch, so it also runs when any other
            // collider enters pony_collider, using whatever fruit_wanted holds at that moment; for
            // 2 the "apple1 (1)" sprite is left unchanged.
            if (GameManager.Instance.fruit_wanted == 0 || GameManager.Instance.fruit_wanted == 1)
            {
                Config._Change_Sprite("apple1 (1)", GameObject.Find("GameObject").GetComponent<wash_5>().eats[GameManager.Instance.fruit_wanted]);
                
            }

        }
    }
}
