/*
 * Keeps the score in a static field that other scripts increment, resets it on Start and shows it
 * each frame in this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int score;

    private void Start()
    {
        score = 0;
    }

    private void Update()
    {
        GetComponent<Text>().text = score.ToString();
    }

}
