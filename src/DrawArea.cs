using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrawTools
{
    /// <summary>
    /// The drawing area. A drag with the left button draws one shape with the tool that was
    /// active when it began; finished shapes stay.
    /// </summary>
    public class DrawArea : Control
    {
        public enum DrawToolType { Polygon, Rectangle, Circle, Ellipse, Line, ImageOK, ImageCancel };

        private class Shape
        {
            public DrawToolType Tool;
            public bool Filled;
            public Color Color;
            public Image Image;
            public List<Point> Points = new List<Point>();
        }

        private bool _drawFilled = false;
        private Color _fillColor = Color.Blue;
        private DrawToolType _activeTool = DrawToolType.Polygon;
        private List<Shape> _shapes = new List<Shape>();
        private Shape _shape = null;

        public DrawArea()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
        }

        public bool DrawFilled
        {
            get { return this._drawFilled; }
            set { this._drawFilled = value; }
        }

        /// <summary>
        /// Outlines are drawn in this colour at full opacity; fills use its own alpha.
        /// </summary>
        public Color FillColor
        {
            get { return this._fillColor; }
            set { this._fillColor = value; }
        }

        public DrawToolType ActiveTool
        {
            get { return this._activeTool; }
            set { this._activeTool = value; }
        }

        /// <summary>
        /// Drops the shape being dragged, if any.
        /// </summary>
        internal void ResetActiveTool()
        {
            this._shape = null;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                this._shape = new Shape();
                this._shape.Tool = this._activeTool;
                this._shape.Filled = this._drawFilled;
                this._shape.Color = this._fillColor;
                this._shape.Points.Add(e.Location);

                if (this._activeTool == DrawToolType.ImageOK)
                {
                    this._shape.Image = Properties.Resources.tool_true_new;
                }
                else if (this._activeTool == DrawToolType.ImageCancel)
                {
                    this._shape.Image = Properties.Resources.tool_false_new;
                }

                this.Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            this.AddPoint(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this._shape != null)
            {
                this.AddPoint(e.Location);
                this._shapes.Add(this._shape);
                this._shape = null;
                this.Invalidate();
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// The freehand line keeps every point of the drag; the other tools only the press and the
        /// current point, and a stamp only the press.
        /// </summary>
        private void AddPoint(Point point)
        {
            if (this._shape != null && this._shape.Image == null)
            {
                if (this._shape.Tool != DrawToolType.Polygon && this._shape.Points.Count > 1)
                {
                    this._shape.Points.RemoveAt(1);
                }

                this._shape.Points.Add(point);
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            foreach (Shape shape in this._shapes)
            {
                DrawShape(e.Graphics, shape);
            }

            if (this._shape != null)
            {
                DrawShape(e.Graphics, this._shape);
            }
        }

        private static void DrawShape(Graphics g, Shape shape)
        {
            Point a = shape.Points[0];
            Point b = shape.Points[shape.Points.Count - 1];
            Rectangle box = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            Point[] points = shape.Points.ToArray();

            using (Brush brush = new SolidBrush(shape.Color))
            using (Pen pen = new Pen(Color.FromArgb(255, shape.Color), 2))
            {
                switch (shape.Tool)
                {
                    case DrawToolType.Polygon:
                        if (shape.Filled && points.Length > 2)
                        {
                            g.FillPolygon(brush, points);
                            g.DrawPolygon(pen, points);
                        }
                        else if (points.Length > 1)
                        {
                            g.DrawLines(pen, points);
                        }
                        break;
                    case DrawToolType.Rectangle:
                        if (shape.Filled)
                        {
                            g.FillRectangle(brush, box);
                        }
                        g.DrawRectangle(pen, box);
                        break;
                    case DrawToolType.Circle:
                        // A square on the press point, as wide as the drag's longer side, towards
                        // the current point.
                        int side = Math.Max(box.Width, box.Height);
                        box = new Rectangle(b.X < a.X ? a.X - side : a.X, b.Y < a.Y ? a.Y - side : a.Y, side, side);
                        goto case DrawToolType.Ellipse;
                    case DrawToolType.Ellipse:
                        if (shape.Filled)
                        {
                            g.FillEllipse(brush, box);
                        }
                        g.DrawEllipse(pen, box);
                        break;
                    case DrawToolType.Line:
                        g.DrawLine(pen, a, b);
                        break;
                    default:
                        g.DrawImage(shape.Image, a.X - shape.Image.Width / 2, a.Y - shape.Image.Height / 2, shape.Image.Width, shape.Image.Height);
                        break;
                }
            }
        }
    }
}
