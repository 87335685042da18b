/*
 * Removes this object when the mouse pointer enters its collider, then logs it.
 */
using UnityEngine;

public class DestroyShadow : MonoBehaviour
{
    void OnMouseEnter()
    {
        Destroy(gameObject);
        Debug.Log("Guy is gone");
    }
}
