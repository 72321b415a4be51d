/*
 * Holds a style's text and an optional color, together with a flag that says whether the color
 * applies.
 */
namespace IronXL.Extensions
{
    internal sealed class StyleBase
    {
        public bool HasColor
        {
            get { return hasColor; }
            set { hasColor = value; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public System.Drawing.Color Color
        {
            get { return color; }
            set { color = value; }
        }
        private bool hasColor;
        private string text;
        private System.Drawing.Color color;
        public StyleBase(bool hasColor, string text, System.Drawing.Color color)
        {
            HasColor = hasColor;
            Text = text;
            // When the flag is false, the given color is discarded and Color.Empty is stored;
            // later setters change each field independently.
            Color = hasColor ? color : System.Drawing.Color.Empty;
        }
    }
}
