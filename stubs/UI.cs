// Stand-in for Unity's UI and scene management: pictures, texts, and scenes loaded by name at
// the end of the frame.
namespace UnityEngine.UI
{
    public class Image : Component { }
    public class Text : Component { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
    }
}
