/*
 * Menu button handlers: PlayGame loads the next scene in build order, can loads build index 2, and
 * QuıtGame exits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MaınMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void QuıtGame()
    {
        Application.Quit();
    }
    public void can()
    {
        SceneManager.LoadScene(2);
    }
}
