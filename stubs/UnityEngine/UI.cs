// Stand-in for the engine's UI (UnityEngine.UI), its events (UnityEngine.Events), and the scene
// management and advertisement namespaces, which the scripts import but do not call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.Events
{
    /// <summary>Listeners are set in the editor; none are, here.</summary>
    public class UnityEvent
    {
        public void Invoke()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.Advertisements
{
}
