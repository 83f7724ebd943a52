/*
 * Runs one round of the level. At start it spawns the player picked in the menu, gives it a
 * 300-second timer and hands its transform to the map. Each frame it copies the score counter into
 * the UI. On game over it shows the win or lose panel and then the rate-us panel, which also shows
 * a rewarded ad. Buttons reload the level or the menu, and pausing freezes time.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class playerrespwan : MonoBehaviour
{
    public AdScript AdScriptRef;
    public FishSpawn enemyFishSpawnerRef;
    public MapCanvasController mapCanvasControllerRef;

    public GameObject pausePanel;
    public GameObject RateusPanel;
    public GameObject loadingPanel;
    public GameObject gameWinPanel, gameLosePanel;

    public int sc;
    public Text score;
    public Text gameOverReasontxt;

    //For player selection
    public GameObject[] playerPrefabs;

    void Start()
    {
        // Time scale is global and survives scene loads, so this clears a 0 left by pausing before
        // Retry reloads the scene.
        Time.timeScale = 1;
        spawnplayer();
    }

    private void Update()
    {
        // sc is public and can be changed directly, so the label only catches up on the next
        // frame.
        score.text = sc.ToString();
    }

    public void spawnplayer()
    {
        // A missing key gives 0, the first prefab, and a stored index beyond playerPrefabs throws.
        int index = PlayerPrefs.GetInt("PlayerSelectedIndex");     //get player selected from previes menu
        var obj = Instantiate(playerPrefabs[index], transform.position, transform.rotation);
        mapCanvasControllerRef.playerTransform = obj.transform;
        obj.GetComponent<Timer>().timer = 300f;
        
    }

    public void GameOver(bool status, string reason)
    {
        if (status)
        {
            gameWinPanel.SetActive(true);
        }
        else
        {
            gameLosePanel.SetActive(true);
            // Reasons other than these two leave the text as it was.
            if (reason == "death")
            {
                gameOverReasontxt.text = "YOU HAVE BEEN KILLED BY OTHER FISH.";
            }
            else if (reason == "time")
            {
                gameOverReasontxt.text = "YOU RAN OUT OF TIME.";
            }
        }
        ShowRateUsPanel(true);
    }

    public void ShowRateUsPanel(bool status)
    {
        RateusPanel.SetActive(status);
        if(status == true)
        {
            AdScriptRef.showrewarded();
        }
    }

    public void ButtonCLickFunctionality(string clickRequest)
    {
        // Request strings other than these two do nothing.
        switch (clickRequest)
        {
            case "Retry":
                loadingPanel.SetActive(true);
                SceneManager.LoadScene("ENV");
                AdScriptRef.showrewarded();
                break;
            case "MainMenu":
                Time.timeScale = 1;
                loadingPanel.SetActive(true);
                SceneManager.LoadScene("Menu");
                AdScriptRef.showrewarded();
                break;
        }
    }

    public void OnPause(bool pauseStatus)
    {
        pausePanel.SetActive(pauseStatus);

        if (pauseStatus)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }

    }
}
