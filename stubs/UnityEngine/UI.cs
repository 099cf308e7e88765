// Stands in for Unity's engine: the UI text and buttons the scripts use.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
        public Color color { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        internal bool pressed;

        /// <summary>Whether the button is held down, as the host pressed it.</summary>
        protected bool IsPressed() => pressed;
    }

    public class Button : Selectable
    {
    }
}
