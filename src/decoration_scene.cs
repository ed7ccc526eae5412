/*
 * Runs the decoration step, where the player picks a wing, a crown and a bow. grid_button swaps
 * which entry of panels is shown and slides in the matching picker. Wing_change, Crown_Change and
 * Bow_Change swap sprites on named objects, and each sets one of three flags. Once each flag is
 * set, Update disables the component and starts next_move, which ends the step. home and replay
 * load another scene and clear the flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using torvatro;
using System.Collections.Generic;

public class decoration_scene : MonoBehaviour
{

    public Sprite[] crowns_sprites;
    public Sprite[] back_sprites;
    public Sprite[] wings_sprites;

    public GameObject[] panels;

    /// <summary>
    /// The open panel's index, hidden first by the next grid_button call; a reload starts again at
    /// panel 0.
    /// </summary>
    int active_cell = 0;

    bool wing_flag=false;
    bool crown_flag = false;
    bool bow_flag = false;

    void Start()
    {
    
    }
	

	void Update ()
	{
		// Disabling this component stops Update from starting next_move again, on later frames or
		// after another pick; next_move and the buttons still run.
		if (wing_flag && bow_flag && crown_flag)
		{
			// Clearing crown_flag keeps the three-flag test false even if the component is enabled
			// again, so next_move is not restarted.
			crown_flag=false;
			enabled = false;
            StartCoroutine(next_move());
		}
	}
	/// <summary>
	/// Starts two seconds after the last of the three picks. It slides the panel left open,
	/// panels[active_cell], to x -13.49 together with "mai", brings in the home and replay buttons,
	/// plays sound and particles, and then shows an ad.
	/// </summary>
	IEnumerator next_move()
	{
		yield return new WaitForSeconds (2f);
		Config._Move ("home", -3.5f, 2, 1f, "bounce");
		Config._Move ("replay", 3.49f, 2, 1f, "bounce");
		iTween.MoveTo(panels[active_cell],iTween.Hash("x",-13.49f,"easeType",iTween.EaseType.linear));
		Config._Move ("mai", -13.49f, 2f, 1f, "bounce");
        Config.play_sound("yee",1);
        Config._Particle_Mode("Gud",1);
        TeldetixAli.ShowUnityAd();
    }
	/// <summary>
	/// panel must be a valid index into panels. Only 1, 2 and 3 slide a picker (wings, crowns,
	/// bows) to the same point, so 0 or any other value only swaps panels. If panel equals
	/// active_cell, that panel is hidden and then shown again.
	/// </summary>
	void grid_button(int panel)
	{
        Config.play_sound("button_coming (1)");
		panels [active_cell].SetActive (false);
		panels [panel].SetActive (true);
		active_cell = panel;
		if (panel == 1) 
		{
			Config._Move ("wings", 0.004899979f, -2.56f, 1);
		} 
		else if(panel==2)
		{
			Config._Move ("crowns", 0.004899979f, -2.56f, 1);
		}
		else if(panel==3)
		{
			Config._Move ("bows", 0.004899979f, -2.56f, 1);
		}

	}
	/// <summary>
	/// index must fall within wings_sprites. The same rule holds for crowns_sprites and
	/// back_sprites in the two methods below.
	/// </summary>
	public void Wing_change(int index)
	{
		wing_flag = true;
        Config._Particle_Mode("hit", 1);
        Config.play_sound("coin",1);
		// Both "33" and "33.1" receive the same wing sprite.
		Config._Change_Sprite ("33",wings_sprites[index]);
		Config._Change_Sprite ("33.1", wings_sprites[index]);
	}
	public void Crown_Change(int index)
	{
		crown_flag = true;
        Config.play_sound("coin",1);
        Config._Particle_Mode("hit", 1);
        Config._Change_Sprite ("11", crowns_sprites [index]);
	}
	public void Bow_Change(int index)
	{	
		bow_flag = true;
        Config.play_sound("coin", 1);
        Config._Particle_Mode("hit", 1);
        // Bow picks draw from back_sprites, not from a bow array.
        Config._Change_Sprite ("22", back_sprites [index]);
	}
    void home()
    {
        Application.LoadLevel("main_menu");
		wing_flag=false;
		crown_flag = false;
		bow_flag = false;
        // "pony care (1)" is destroyed when going to main_menu, but not in replay.
        Destroy(GameObject.Find("pony care (1)"));
    }
    void replay()
    {
        Application.LoadLevel("wash_1");
		wing_flag=false;
		crown_flag = false;
		bow_flag = false;
    }
}
