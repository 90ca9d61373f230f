// Stand-in for the Unity engine's scene manager: loading a scene makes it the active one. No scene
// content is loaded; the host side builds what a scene holds.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
