/*
 * Slides its object left by speed world units per second, independent of frame rate.
 */
using UnityEngine;

public class PipeMove : MonoBehaviour
{
    public float speed;

    private void Update()
    {
        transform.position += Vector3.left * speed * Time.deltaTime;
    }
}
