// Stand-in for the scroll-snap helper (UnityEngine.UI.Extensions.HorizontalScrollSnap): the page
// it shows, and going to a page.
namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : MonoBehaviour
    {
        public int CurrentPage { get; private set; }

        public void GoToScreen(int screenIndex)
        {
            CurrentPage = screenIndex;
        }
    }
}
