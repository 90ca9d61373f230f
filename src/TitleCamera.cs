using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleCamera : MonoBehaviour
{
    //Both Cursor Images
    public Texture2D deafultCoursour;
    public Texture2D activeCoursour;
    public CursorMode cursorMode = CursorMode.Auto;
    public Vector2 hotSpot = Vector2.zero;

    // Set default mouse as default when entering title screen main menu
    public void Start()
    {
        // A null texture restores the system cursor; hotSpot (0,0) makes the top-left pixel the
        // click point.
        Cursor.SetCursor(deafultCoursour, hotSpot, cursorMode);
    }
    
}
