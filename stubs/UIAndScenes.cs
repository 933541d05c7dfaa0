// Part of the Unity engine stand-in (UnityEngine.cs).
namespace UnityEngine.UI { public class Text : Component { public string text; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.objects.Clear(); Engine.invokes.Clear(); Engine.coroutines.Clear(); }
    }
}
