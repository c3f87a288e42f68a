/*
 * Starts the first level when the menu's play action is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void PlayGame ()
    {
        // Loads asynchronously by scene name, replacing the menu once loaded.
        SceneManager.LoadSceneAsync("level1");
    }

}
