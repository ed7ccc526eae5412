/*
 * Lets the mouse drag this object while keeping the cursor's grab offset, and raises
 * ActionDownEvent, ActionMoveEvent and ActionUpEvent at each stage. On release it returns the
 * object to GameManager.Instance.drag_start_position, which is saved at press, and destroys ob.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;
    public GameObject target_object;
    private GameObject ob;
    private void OnMouseDown()
    {
        // Keeping the gap between the object and the cursor's world point stops the object from
        // jumping to the cursor when a drag starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
            ActionDownEvent();
        GameManager.Instance.drag_start_position = gameObject.transform.position;
    }
    private void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        gameObject.transform.position = currentPosition;
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }
    private void OnMouseUp()
    {
    	Cursor.visible = true;
        if (ActionUpEvent != null)
        ActionUpEvent();
        gameObject.transform.position = GameManager.Instance.drag_start_position;
        Destroy(ob);
    }
}
