// Stand-in for Microsoft.VisualBasic.PowerPacks (ShapeContainer, LineShape), written over plain WinForms controls.
// The container sits on its parent control and draws its lines on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape : Component
    {
        internal ShapeContainer refContainer;
        private Color clrBorder = SystemColors.ControlText;
        private int dwBorderWidth = 1;

        public string Name { get; set; }

        public Color BorderColor
        {
            get { return clrBorder; }
            set { clrBorder = value; Redraw(); }
        }

        public int BorderWidth
        {
            get { return dwBorderWidth; }
            set { dwBorderWidth = Math.Max(1, value); Redraw(); }
        }

        internal void Redraw()
        {
            refContainer?.RedrawParent();
        }

        internal abstract void Draw(Graphics g);
    }

    public class LineShape : Shape
    {
        private int x1, x2, y1, y2;

        public int X1 { get { return x1; } set { x1 = value; Redraw(); } }
        public int X2 { get { return x2; } set { x2 = value; Redraw(); } }
        public int Y1 { get { return y1; } set { y1 = value; Redraw(); } }
        public int Y2 { get { return y2; } set { y2 = value; Redraw(); } }

        internal override void Draw(Graphics g)
        {
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }

    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> lstShapes = new List<Shape>();
        private readonly ShapeContainer refContainer;

        internal ShapeCollection(ShapeContainer container)
        {
            refContainer = container;
        }

        public void Add(Shape shape)
        {
            shape.refContainer = refContainer;
            lstShapes.Add(shape);
            refContainer.RedrawParent();
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
            {
                Add(shape);
            }
        }

        public IEnumerator<Shape> GetEnumerator() => lstShapes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstShapes.GetEnumerator();
    }

    /// <summary>
    /// Holds the shapes of one parent control. Line coordinates are in the parent's client area;
    /// the container draws them in its parent's Paint, so the controls on the parent stay usable.
    /// </summary>
    public class ShapeContainer : Control
    {
        private Control refParent;

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            // Unlike the PowerPacks container, which is a shown control that paints its shapes on
            // its own surface, this one stays hidden; its lines are painted in the parent's Paint,
            // so they lie under the parent's child controls.
            Visible = false;
        }

        public ShapeCollection Shapes { get; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (refParent != null)
            {
                refParent.Paint -= Parent_Paint;
            }
            refParent = Parent;
            if (refParent != null)
            {
                refParent.Paint += Parent_Paint;
                refParent.Invalidate();
            }
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            foreach (Shape shape in Shapes)
            {
                shape.Draw(e.Graphics);
            }
        }

        internal void RedrawParent()
        {
            refParent?.Invalidate();
        }
    }
}
