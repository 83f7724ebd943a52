// Stand-in for the Unity engine's UI text and scene loading.

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;
        public static void LoadScene(string sceneName) => System.Console.WriteLine("scene " + (loadedScene = sceneName));
    }
}
