/*
 * Handles the in-game menu buttons. Pause and resume switch Time.timeScale and
 * AudioListener.volume together, Restart reloads scene "2" behind a loading panel, and Next saves
 * the "unlock" level before advancing the shared levelnum.
 */
using UnityEngine;
using System.Collections;

public class controlmanager2 : MonoBehaviour
{
    public GameObject Pausepanel;
    public GameObject pause;
    public GameObject restart;
    public GameObject home;
    public GameObject next;
    public GameObject resume;
    public GameObject loding;
    public static bool r;
    // Use this for initialization
    void Start()
    {

        // Time.timeScale carries over between scenes, so this undoes a freeze left by Pause or by
        // the win trigger.
        Time.timeScale = 1;

    }

    // Update is called once per frame
    void Update()
    {




    }

    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.taxidrive");
    }

    /// <summary>
    /// This freezes scaled time and mutes all audio, but it does not show Pausepanel.
    /// </summary>
    public void Pause()
    {
        AudioListener.volume = 0;
        Time.timeScale = 0;

    }

    public void Resume()
    {
        Time.timeScale = 1;

        AudioListener.volume = 1;
        Pausepanel.SetActive(false);
    }

    /// <summary>
    /// timeScale must be 1 before the coroutine starts, because WaitForSeconds counts scaled time
    /// and would never finish at 0.
    /// </summary>
    public void Restart()
    {
        loding.SetActive(true);
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevelAsync("2");
        StartCoroutine(waitrestart());
    }

    IEnumerator waitrestart()
    {

        yield return new WaitForSeconds(2);
        loding.SetActive(false);
        Pausepanel.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;

    }

    public void Home()
    {


        Application.LoadLevel("mainmenu");
    }

    public void Next()
    {
        r = true;
        Time.timeScale = 1;

        AudioListener.volume = 0;


        // Level 10 counts as the last level, so nothing is unlocked and levelnum stays the same.
        if (Levelselectionoffroad.levelnum == 10)
        {
            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("mainmenu");
        }
        else
        {
            // For example, levelnum 3 with "unlock" at 2 saves 4, and then levelnum becomes 4. A
            // stored value that is already higher is left as it is.
            for (int i = 1; i <= 20; i++)
            {
                if (Levelselectionoffroad.levelnum == i && PlayerPrefs.GetInt("unlock") < i + 1)
                {
                    PlayerPrefs.SetInt("unlock", i + 1);
                    print(PlayerPrefs.GetInt("unlock"));
                }

            }
            Levelselectionoffroad.levelnum += 1;
            UnityEngine.SceneManagement.SceneManager.LoadScene("mainmenu");
        }
    }
}
