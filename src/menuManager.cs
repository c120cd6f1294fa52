/*
 * GameOver plays the die sound, freezes time and shows the panel; ResetGame reloads the first
 * scene and Close quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuManager : MonoBehaviour
{
    public GameObject gameOver;




    private void Start()
    {
        
    }

    public void ResetGame()
    {
        SceneManager.LoadScene(0);
        // timeScale is global and carries over the reload, so the new scene also waits for a jump.
        Time.timeScale = 0f;
    }
    public void Close()
    {
        Application.Quit();
        Debug.Log("Quit");
    }


    public void GameOver()
    {
        SoundManager.AddSound("die");
        Time.timeScale = 0f;
        gameOver.SetActive(true);
    }

}
