// Stand-in for Ascend.Windows.Forms.GradientNavigationButton and RenderMode of the Ascend.NET
// control library: a plain clickable button with its text and image; the gradient and border
// settings are kept as plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public enum RenderMode
    {
        XPOrange
    }

    public class GradientNavigationButton : Button
    {
        public bool ActiveOnClick { get; set; }
        public Border Border { get; set; }
        public BorderColor BorderColor { get; set; }
        public Color GradientHighColor { get; set; }
        public Color GradientLowColor { get; set; }
        public bool HighlightBorder { get; set; }
        public Color HighlightGradientLowColor { get; set; }
        public RenderMode RenderMode { get; set; }

        public GradientNavigationButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }
}
