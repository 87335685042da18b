using UnityEngine;

public class LookAtMouse : MonoBehaviour
{
    public bool Canlook = true;
    private Camera mainCamera;

    void Start()
    {
        mainCamera = Camera.main;
    }

    void Update()
    {
        if (Canlook)
        {
            PlayerLookAtMouse();
        }
    }

    void PlayerLookAtMouse()
    {
        // Convert mouse to world position
        Vector3 mouseWorldPos = mainCamera.ScreenToWorldPoint(Input.mousePosition);

        // Direction from object to mouse (2D only)
        Vector3 direction = mouseWorldPos - transform.position;

        Debug.DrawLine(transform.position, mouseWorldPos);

        // Angle in degrees
        float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

        // Rotate towards mouse
        transform.rotation = Quaternion.Euler(0f, 0f, angle - 90f);
    }
}
