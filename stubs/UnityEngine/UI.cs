// Stand-in for UnityEngine.UI (Text, Image, Button), UnityEngine.SceneManagement and the GameCenter
// namespace: state only, with Image.fillAmount clamped to 0..1 as Unity does.
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize = 14;
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public GameObject[] GetRootGameObjects()
        {
            return Engine.SceneObjects().Where(g => g.transform.parent == null).ToArray();
        }
    }

    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // Only so that a script's using of this namespace compiles.
    public static class GameCenterPlatform { }
}
