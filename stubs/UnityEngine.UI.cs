// A plain stand-in for Unity's UI and scene modules.
namespace UnityEngine.UI { public class Text : Component { public string text; } }
namespace UnityEngine.SceneManagement { public static class SceneManager { public static void LoadScene(int scene) => Engine.load = true; } }
