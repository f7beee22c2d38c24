/*
 * Drags an object tagged "Items" with the left mouse button, moving it along with the mouse ray's
 * origin until the button is released.
 */
using UnityEngine;

public class DragObjectRay : MonoBehaviour {

	Transform dragged;
	Vector3 offSet;
	// Update is called once per frame
	void Update () 
	{
		Ray ray =  Camera.main.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, Mathf.Infinity))
			{
				if(hit.transform.tag == "Items")
				{
					dragged = hit.transform;					
					// Keeps the grab offset so the object does not jump onto the ray origin.
					offSet = dragged.position - ray.origin;
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			dragged = null;
		}
		
		
		if(dragged)
		{
			dragged.position = new Vector3(ray.origin.x + offSet.x, ray.origin.y + offSet.y, ray.origin.z + offSet.z);

		}
	}

}
