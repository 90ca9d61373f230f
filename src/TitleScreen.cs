using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleScreen : MonoBehaviour
{
    // Goes to StoryMode
    public void Story_Mode()
    {
        // Scene names must match Build Settings entries exactly, or loading fails at runtime.
        SceneManager.LoadScene("Day0");
    }
    // Goes to Sand Box mode
    public void Sandbox_Mode()
    {
        SceneManager.LoadScene("ShipInterior");
    }
    // Goes to title screen
    public void TitleScreen_Btn()
    {
        SceneManager.LoadScene("TitleScreen");
    }
    // Quits the game
    public void Quit_Btn()
    {
        // Has no effect when running inside the Unity Editor.
        Application.Quit();
    }
}
