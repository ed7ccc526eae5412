/*
 * Lets the player drag an object with the mouse; on release it always snaps back to where it was
 * pressed. OnMouseDown stores the grab offset and the start position, raises ActionDownEvent, and
 * for certain names or tags pauses the Animator, starts sounds or particles, or raises the sorting
 * order. OnMouseDrag follows the cursor and raises ActionMoveEvent. OnMouseUp raises
 * ActionUpEvent, restores the position and undoes those effects. The start position is kept in one
 * GameManager field, not on this component.
 */
using UnityEngine;
using System;
using torvatro;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so one is
/// added with this component, including through Config.Add_Drag.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	/// <summary>
	/// Object position minus the cursor's world point at press time. Adding it back while dragging
	/// keeps the grab point under the cursor. Example: object at (2,1) and cursor at (1.5,1) give
	/// an offset of (0.5,0).
	/// </summary>
	private Vector3 offset;

public GameObject target_object;

	/// <summary>
	/// Handlers take no arguments, and the null checks let dragging work with no subscribers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
		
	void OnMouseDown()
	{
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
        Cursor.visible = true;

        if (null != ActionDownEvent)
		{
			ActionDownEvent();
		}

        // OnMouseUp reads this back to snap the object home; pressing another Drag object
        // overwrites it.
        GameManager.Instance.drag_start_position = gameObject.transform.position;

        // Each name and tag check is a separate if, and most effects set here have a matching
        // check in OnMouseUp that reverses them.
        if (gameObject.transform.name == "kanga (1)")
        {
            Config._Animation_Enable(gameObject, false);

        }
        if (gameObject.transform.name == "shower_tool")
        {
            Config._Animation_Enable(gameObject, false);
        }

        if (gameObject.transform.name == "brush")
        {
            Config._Animation_Enable(gameObject, false);
            Config.play_sound("soap_s",1);
        }
        if (gameObject.transform.name == "drayer")
        {
            Config._Animation_Enable(gameObject, false);
            Config.play_sound("towel (1)",1);
        }

        if (gameObject.transform.tag == "apple")
        {
            // Sorting order 50 keeps the held object drawn high; release sets 5, not its earlier
            // order.
            Config._change_layer(gameObject,50);
        }
        if(gameObject.transform.tag == "ear_tool (1)"){
            Debug.Log("click");
            Config._Animation_Enable(gameObject, false);

            Config._Particle_Mode("Steam",1);
           Config.play_sound("blore_s",1);
        }
        if (gameObject.transform.tag == "kangi")
        {
            Config._Animation_Enable(gameObject, false);
        }
        if (gameObject.transform.name == "drayer_tool")
        {
            Config._Animation_Enable(gameObject, false);

            Config._Particle_Mode("Steam", 1);
            Config.play_sound("blore",1);
        }


        if (gameObject.transform.name == "ear_tool (1))")
        {
            Debug.Log("click");
            Config._Sprite_Renderer_Enable("in", true);
        }

	}
	
	void OnMouseDrag()
	{
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	     transform.position = curPosition;


        if (null != ActionMoveEvent)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp()
	{
        Cursor.visible = true;
		if (null != ActionUpEvent)
		{
			ActionUpEvent();
		}

        // ActionUpEvent handlers run before this line, so they still see the drop position.
        transform.position = GameManager.Instance.drag_start_position;

        if (gameObject.transform.name == "kanga (1)")
        {

            Config._Animation_Enable(gameObject, true);
        }
        if (gameObject.transform.name == "shower_tool")
        {
            Config._Animation_Enable(gameObject, true);
        }
        if (gameObject.transform.name == "brush")
        {
            Config._Animation_Enable(gameObject, true);
            Config.play_sound("soap_s",0);
        }
        if (gameObject.transform.name == "drayer")
        {
            Config._Animation_Enable(gameObject, true);
            Config.play_sound("towel (1)",0);
        }

        if (gameObject.transform.tag == "apple")
        {
            Config._change_layer(gameObject, 5);
        }
        if(gameObject.transform.tag == "ear_tool (1)"){
            Config.play_sound("blore_s",0);

        }
        if(gameObject.transform.name == "ear_tool (1))"){
            Config.play_sound("blore_s", 0);
            Config._Sprite_Renderer_Enable("in", false);
        }

        if (gameObject.transform.name == "drayer_tool") {
            Config._Animation_Enable(gameObject, true);

            Config._Particle_Mode("Steam", 0);
            Config.play_sound("blore",0);
        }
        if (gameObject.transform.tag == "kangi")
        {
            Config._Animation_Enable(gameObject, true);
        }
	}

}
