/*
 * Time stays frozen until the first click or Space, each jump sets an upward velocity, the sprite
 * tilts with vertical speed, and any collision calls GameOver and stops input.
 */
using UnityEngine;

public class birdMove : MonoBehaviour
{
    private float velocity = 2f;
    private Rigidbody2D rgbird;
    public GameObject gameReady;
    private bool isOver;
    public  menuManager GameManager;


    private void Start()
    {
        isOver = false;
        // Freezing time holds the scene in its ready state until Jump sets the time scale back to
        // one.
        Time.timeScale = 0f;
        rgbird = GetComponent<Rigidbody2D>();   
    }

    private void Update()
    {
        if (isOver == false)
        {

            // Space, like the mouse, jumps once per press, not every frame it is held.
            if (Input.GetMouseButtonDown(0)||Input.GetKeyDown(KeyCode.Space))
            {
                Jump();
            }

            Debug.Log(rgbird.velocity.y);
            // The tilt is velocity.y times 10 degrees, so a jump speed of 2 gives 20 degrees nose
            // up.
            this.transform.eulerAngles =new Vector3(0, 0, rgbird.velocity.y * 10);
        }
    }

    public void Jump()
    {
        gameReady.SetActive(false);
        Time.timeScale = 1f;
        SoundManager.AddSound("fly");
        // Replacing the velocity instead of adding force makes every jump the same height,
        // whatever the fall speed.
        rgbird.velocity = Vector2.up * velocity;

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        GameManager.GameOver();

        isOver = true;

    }
}
