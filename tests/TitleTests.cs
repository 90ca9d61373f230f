/*
 * Checks the title screen's buttons against SceneManager, whose LoadScene here only records the
 * active scene name, and the title camera's Start against Cursor, which keeps what SetCursor was
 * last given.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TitleTests
{
    [Fact]
    public void EachButtonLoadsItsSceneOrQuits()
    {
        var screen = new GameObject().AddComponent<TitleScreen>();

        screen.Story_Mode();
        Assert.Equal("Day0", SceneManager.GetActiveScene().name);
        screen.Sandbox_Mode();
        Assert.Equal("ShipInterior", SceneManager.GetActiveScene().name);
        screen.TitleScreen_Btn();
        Assert.Equal("TitleScreen", SceneManager.GetActiveScene().name);

        var quit = false;
        // Application.Quit here only raises quitting, so this handler is how the test sees that
        // the quit button ran.
        Application.quitting += () => quit = true;
        screen.Quit_Btn();
        Assert.True(quit);
    }

    [Fact]
    public void CameraStartSetsTheDefaultCursor()
    {
        var camera = new GameObject().AddComponent<TitleCamera>();
        camera.deafultCoursour = new Texture2D(32, 32);
        camera.activeCoursour = new Texture2D(32, 32);
        // Start is expected to pass this hotspot to SetCursor together with the default texture.
        camera.hotSpot = new Vector2(3, 4);

        camera.gameObject.SendMessage("Start");

        Assert.Same(camera.deafultCoursour, Cursor.texture);
        Assert.Equal(new Vector2(3, 4), Cursor.hotspot);
        Assert.Equal(CursorMode.Auto, Cursor.mode);
    }
}
