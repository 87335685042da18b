/*
 * Runs the player with the player horizontally and decides when to jump. Update sets isGrounded
 * and shouldJump from raycasts. FixedUpdate reads both flags and spends the jump as one impulse on
 * the next physics step.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float ChaseSpeed = 4f;
    public float jumpForce = 6f;
    public Transform player;
    public LayerMask groundLayer;

    private Rigidbody2D rb;
    private bool isGrounded = false;
    private bool shouldJump = false;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // Check if grounded
        isGrounded = Physics2D.Raycast(transform.position, Vector2.down, 1f, groundLayer);

        // Horizontal direction toward player
        float direction = Mathf.Sign(player.position.x - transform.position.x);

        // The mask is built from the player's layer, so this upward ray detects only the player.
        bool playerOnTop = Physics2D.Raycast(transform.position, Vector2.up, 3f, 1 << player.gameObject.layer);

        // Only control horizontal movement
        if (isGrounded)
        {
            rb.linearVelocity = new Vector2(direction * ChaseSpeed, rb.linearVelocity.y);

            RaycastHit2D wallCheck = Physics2D.Raycast(transform.position, new Vector2(direction, 0f), 2f, groundLayer);
            RaycastHit2D gapCheck = Physics2D.Raycast(transform.position + new Vector3(direction, 0f, 0f), Vector2.down, 2f, groundLayer);
            RaycastHit2D objectcheck = Physics2D.Raycast(transform.position, Vector2.up, 3f, groundLayer);

            // Jump at a gap (no wall ahead and no ground one unit ahead), or when the player is
            // above and ground-layer geometry is overhead.
            if ((wallCheck.collider == null && gapCheck.collider == null) || (playerOnTop && objectcheck.collider != null))
            {
                shouldJump = true;
            }
        }
    }

    void FixedUpdate()
    {
        if (isGrounded && shouldJump)
        {
            // Cleared first so one request gives one impulse.
            shouldJump = false;
            Vector2 toPlayer = (player.position - transform.position).normalized;
            Vector2 jumpVector = toPlayer * jumpForce;
            // Vertical push is always jumpForce. With the player level and ahead, the direction is
            // (1,0), so the force is (6,6).
            rb.AddForce(new Vector2(jumpVector.x, jumpForce), ForceMode2D.Impulse);
            
        }
    }
}
