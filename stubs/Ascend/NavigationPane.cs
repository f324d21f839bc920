// Stand-in for Ascend.Windows.Forms.NavigationPane and NavigationPanePage of the Ascend.NET
// control library: a caption with the selected page's text, the selected page under it, and at
// the bottom one button per page that selects it (disabled while its page is disabled). The
// colour settings are kept as plain properties.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ascend.Windows.Forms
{
    public class NavigationPanePage : Panel
    {
        public Color ActiveGradientHighColor { get; set; }
        public Color ActiveGradientLowColor { get; set; }
        public Font ButtonFont { get; set; }
        public Color ButtonForeColor { get; set; }
        public Color GradientHighColor { get; set; }
        public Color GradientLowColor { get; set; }
        public Color HighlightGradientHighColor { get; set; }
        public Color HighlightGradientLowColor { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public Image ImageFooter { get; set; }
        public int ImageIndex { get; set; }
        public int ImageIndexFooter { get; set; }
        public string ImageKey { get; set; }
        public string ImageKeyFooter { get; set; }
        public ImageList ImageList { get; set; }
        public ImageList ImageListFooter { get; set; }
        public string Key { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public string ToolTipText { get; set; }
    }

    public class NavigationPanePageCollection : Collection<NavigationPanePage>
    {
        private readonly NavigationPane owner;

        public NavigationPanePageCollection(NavigationPane owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavigationPanePage[] pages)
        {
            foreach (NavigationPanePage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, NavigationPanePage page)
        {
            base.InsertItem(index, page);
            owner.PageAdded(page);
        }
    }

    public class NavigationPane : Panel
    {
        private readonly Label caption = new Label();
        private readonly NavigationPanePageCollection pages;
        private readonly System.Collections.Generic.List<Label> buttons = new System.Collections.Generic.List<Label>();
        private NavigationPanePage selected;

        public bool AllowOptions { get; set; }
        public Border Border { get; set; }
        public Color ButtonActiveGradientHighColor { get; set; }
        public Color ButtonActiveGradientLowColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Font ButtonFont { get; set; }
        public Color ButtonForeColor { get; set; }
        public Color ButtonGradientHighColor { get; set; }
        public Color ButtonGradientLowColor { get; set; }
        public int ButtonHeight { get; set; }
        public Color ButtonHighlightGradientHighColor { get; set; }
        public Color ButtonHighlightGradientLowColor { get; set; }
        public Color CaptionBorderColor { get; set; }
        public Font CaptionFont { get { return caption.Font; } set { caption.Font = value; } }
        public Color CaptionForeColor { get { return caption.ForeColor; } set { caption.ForeColor = value; } }
        /// <summary>
        /// In this stub the gradient settings only store a value. Caption and buttons show the low
        /// colour as a flat back colour, whereas Ascend paints a gradient between the high and low
        /// colours.
        /// </summary>
        public Color CaptionGradientHighColor { get; set; }
        public Color CaptionGradientLowColor { get { return caption.BackColor; } set { caption.BackColor = value; } }
        public Color FooterGradientHighColor { get; set; }
        public Color FooterGradientLowColor { get; set; }
        public int FooterHeight { get; set; }
        public Color FooterHighlightGradientHighColor { get; set; }
        public Color FooterHighlightGradientLowColor { get; set; }
        public bool ImageInCaption { get; set; }
        public RenderMode RenderMode { get; set; }
        public Color SplitBarBorderColor { get; set; }
        public Color SplitBarGradientHighColor { get; set; }
        public Color SplitBarGradientLowColor { get; set; }
        public int VisibleButtonCount { get; set; }

        public NavigationPanePageCollection NavigationPages
        {
            get { return pages; }
        }

        public NavigationPane()
        {
            pages = new NavigationPanePageCollection(this);
            ButtonHeight = 32;
            VisibleButtonCount = int.MaxValue;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.ImageAlign = ContentAlignment.MiddleLeft;
            Controls.Add(caption);
        }

        internal void PageAdded(NavigationPanePage page)
        {
            // A label draws its text whatever the button height; it takes the click of a button.
            Label button = new Label();
            button.Text = page.Text;
            button.Image = page.Image;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TextAlign = ContentAlignment.MiddleCenter;
            button.BorderStyle = BorderStyle.FixedSingle;
            button.Enabled = page.Enabled;
            button.Click += delegate { SelectNavigationPage(page); };
            page.TextChanged += delegate { button.Text = page.Text; UpdateCaption(); };
            page.EnabledChanged += delegate { button.Enabled = page.Enabled; };
            buttons.Add(button);
            Controls.Add(button);
            if (!Controls.Contains(page))
                Controls.Add(page);
            if (selected == null)
                SelectNavigationPage(page);
            else
                page.Visible = false;
            PerformLayout();
        }

        /// <summary>
        /// Shows the page under the caption and hides the others.
        /// </summary>
        public void SelectNavigationPage(NavigationPanePage page)
        {
            selected = page;
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].Visible = pages[i] == page;
                buttons[i].BackColor = pages[i] == page ? ButtonActiveGradientLowColor : ButtonGradientLowColor;
                buttons[i].Font = ButtonFont ?? Font;
            }
            UpdateCaption();
        }

        private void UpdateCaption()
        {
            caption.Text = selected == null ? "" : (ImageInCaption && selected.Image != null ? "      " : "") + selected.Text;
            caption.Image = ImageInCaption && selected != null ? selected.Image : null;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int shown = System.Math.Min(buttons.Count, VisibleButtonCount);
            int bottom = Height - FooterHeight - shown * ButtonHeight;
            caption.SetBounds(0, 0, Width, 26);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].Visible = i < shown;
                buttons[i].SetBounds(0, bottom + i * ButtonHeight, Width, ButtonHeight);
            }
            foreach (NavigationPanePage page in pages)
                page.SetBounds(0, 26, Width, System.Math.Max(0, bottom - 26));
        }
    }
}
