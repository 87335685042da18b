/*
 * Button handlers that load a scene by name, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMenuController : MonoBehaviour
{
    public void OnStartClick()
    {
        SceneManager.LoadScene("shadowlingsmapthing");
    }

    public void OnClick1()
    {
        SceneManager.LoadScene("StartScene");
    }

    public void OnExitClick()
    {
        Application.Quit();
    }
}
