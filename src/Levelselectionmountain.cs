using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Levelselectionmountain : MonoBehaviour
{
    /// <summary>
    /// Static so the picked stage survives loading the gameplay scene.
    /// </summary>
    public static int levelnum2;
    public GameObject loading;

    /// <summary>
    /// Initializes a new instance of the <see cref="Levelselectionmountain"/> class.
    /// </summary>
    public Levelselectionmountain()
    {
    }

    void Start()
    {


    }
    void Update()
    {


    }
    //Levelselection_Mountain Function For Loading Different Levels.
    public void levelslctmountain(int index)
    {

        levelnum2 = index;
        // Shown first so the indicator is visible while loading.
        loading.SetActive(true);
        Application.LoadLevel("1");
    }
}//end class
