/*
 * Spawns a pipe about every two seconds at this object's x and a random y within height of its
 * own, destroying each copy after 20 seconds.
 */
using System;
using UnityEngine;

public class SpawnOB : MonoBehaviour
{
    float maxTime = 2f;
    public GameObject pipe;
    private float timer;
    public float height;

    private void Start()
    {
        // Starting at maxTime means the first pipe spawns as soon as game time advances.
        timer = maxTime;
    }

    private void Update()
    {
        if (timer > maxTime)
        {

            Destroy(Instantiate(pipe, new Vector3(transform.position.x, transform.position.y + UnityEngine.Random.Range(-height, height), 0), Quaternion.identity), 20);
            timer = 0;
        }

        timer += Time.deltaTime;
    }
}
