// Stand-in for Unity's UI and scene loading (namespaces UnityEngine.UI and
// UnityEngine.SceneManagement): images and texts as plain state, and scenes built by the host.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static string active = "";

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        // Destroys every object, then builds the named scene with the host's builder, if any.
        public static void LoadScene(string sceneName)
        {
            Engine.DestroyAll();
            active = sceneName;
            if (Engine.scenes.TryGetValue(sceneName, out Action build))
                build();
        }
    }
}
