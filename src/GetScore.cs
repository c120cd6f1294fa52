/*
 * Any 2D trigger entry plays the point sound and adds one to the shared score.
 */
using UnityEngine;

public class GetScore : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        SoundManager.AddSound("getpoint");
        Score.score++;
    }
}
