/*
 * Moves this object every frame to the mouse's world position, kept on the 2D plane.
 */
using UnityEngine;

public class CursorFollow : MonoBehaviour
{
    private void Start()
    {
        
    }

    private void Update()
    {
        // Get the mouse position
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // The mouse z is zero, so the converted point sits at the camera's depth; this resets it.
        mousePos.z = 0;
       
        transform.position = mousePos;
    }
}
