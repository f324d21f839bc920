// Stand-in for Microsoft.Glee.GraphViewerGDI.GViewer of the Microsoft.Glee graph library, a
// renderer that is not rebuilt: it draws the nodes plainly on a circle and the edges as straight
// labelled arrows, and its button saves the drawing as a PNG picture.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Glee.Drawing;

namespace Microsoft.Glee.GraphViewerGDI
{
    public class GViewer : UserControl
    {
        private Graph graph;
        private readonly Button saveButton = new Button();

        public Graph Graph
        {
            get { return graph; }
            set { graph = value; Invalidate(); }
        }

        public GViewer()
        {
            BackColor = System.Drawing.Color.White;
            DoubleBuffered = true;
            saveButton.Text = "PNG...";
            saveButton.Size = new Size(60, 24);
            saveButton.Location = new Point(2, 2);
            saveButton.Click += SaveButton_Click;
            Controls.Add(saveButton);
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png";
                dialog.FileName = graph == null ? "graph" : graph.Id;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SaveImage(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes the drawing at the control's size to a PNG file.
        /// </summary>
        public void SaveImage(string fileName)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.White);
                    Draw(g, bitmap.Size);
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        private void Draw(Graphics g, Size size)
        {
            if (graph == null || graph.Nodes.Count == 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centre = new PointF(size.Width / 2f, size.Height / 2f + 10);
            float radius = Math.Max(10, Math.Min(size.Width, size.Height - 20) / 2f - 50);
            PointF[] places = new PointF[graph.Nodes.Count];
            for (int i = 0; i < places.Length; i++)
            {
                double angle = 2 * Math.PI * i / places.Length - Math.PI / 2;
                places[i] = new PointF(centre.X + radius * (float)Math.Cos(angle), centre.Y + radius * (float)Math.Sin(angle));
            }
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                for (int i = 0; i < graph.Edges.Count; i++)
                {
                    Edge edge = graph.Edges[i];
                    PointF from = places[graph.Nodes.IndexOf(edge.Source)];
                    PointF to = places[graph.Nodes.IndexOf(edge.Target)];
                    // Edges between the same two nodes are bent apart so that their labels stay readable.
                    float bend = 12f * (i % 3);
                    PointF normal = Normal(from, to);
                    from = new PointF(from.X + normal.X * bend, from.Y + normal.Y * bend);
                    to = new PointF(to.X + normal.X * bend, to.Y + normal.Y * bend);
                    PointF end = Shorten(to, from, 28);
                    using (Pen pen = new Pen(System.Drawing.Color.Black, 1.5f))
                    {
                        pen.CustomEndCap = new AdjustableArrowCap(5, 6);
                        g.DrawLine(pen, Shorten(from, to, 28), end);
                    }
                    using (Brush brush = new SolidBrush(edge.EdgeAttr.Fontcolor == null ? System.Drawing.Color.Black : edge.EdgeAttr.Fontcolor.Value))
                    {
                        g.DrawString(edge.Label, font, brush, (from.X + to.X) / 2 + normal.X * 6, (from.Y + to.Y) / 2 + normal.Y * 6);
                    }
                }
                for (int i = 0; i < places.Length; i++)
                {
                    Microsoft.Glee.Drawing.Node node = graph.Nodes[i];
                    SizeF text = g.MeasureString(node.Id, font);
                    RectangleF box = new RectangleF(places[i].X - text.Width / 2 - 6, places[i].Y - text.Height / 2 - 4, text.Width + 12, text.Height + 8);
                    using (Brush fill = new SolidBrush(node.Attr.Fillcolor.Value))
                    {
                        g.FillEllipse(fill, box);
                    }
                    g.DrawEllipse(Pens.Black, box);
                    g.DrawString(node.Id, font, Brushes.Black, box.X + 6, box.Y + 4);
                }
            }
        }

        private static PointF Normal(PointF from, PointF to)
        {
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            return length == 0 ? new PointF(0, 0) : new PointF(-dy / length, dx / length);
        }

        private static PointF Shorten(PointF point, PointF towards, float by)
        {
            float dx = towards.X - point.X, dy = towards.Y - point.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            return length <= by ? point : new PointF(point.X + dx / length * by, point.Y + dy / length * by);
        }
    }
}
