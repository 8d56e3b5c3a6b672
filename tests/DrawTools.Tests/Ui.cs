/*
 * Helpers the UI tests share. They start the main form, read private designer fields, call
 * protected handlers, click palette buttons, play mouse drags and snapshot controls. Get and Call
 * search the class chain by name, because the members may be declared on a base class. Pick and
 * Drag are built on them, and Start and Pick run DoEvents so that pending messages are handled
 * before a test asserts.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DrawTools.Tests
{
    /// <summary>
    /// Reaches the designer's private fields and the controls' protected handlers, as the
    /// message loop does.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Instance members of any visibility; the lookup is done one type at a time, because
        /// private fields of a base class are not found from a derived type.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            // Moves up the base types until one of them declares the name; if no type has it,
            // BaseType ends in null and the next lookup throws.
            while (type.GetField(field, All) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(field, All).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            Type type = owner.GetType();
            // Same walk as Get, for methods such as the protected OnMouseDown.
            while (type.GetMethod(method, All) == null)
            {
                type = type.BaseType;
            }
            return type.GetMethod(method, All).Invoke(owner, args);
        }

        public static MainForm Start()
        {
            MainForm form = new MainForm();
            // Showing the form and handling the queued messages creates the handles and runs the
            // form's start-up before any test looks at it.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Clicks a palette button of the main window's tool drop-down.
        /// </summary>
        public static void Pick(MainForm form, string button)
        {
            Get<ToolStripButton>(Get<object>(form, "toolControl"), button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// A left-button drag on the drawing area through the given points.
        /// </summary>
        public static void Drag(DrawArea area, params Point[] points)
        {
            // A mouse down at the first point, a move for each later point and a mouse up at the
            // last point; with a single point, down and up fall on the same spot.
            Call(area, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, points[0].X, points[0].Y, 0));
            for (int i = 1; i < points.Length; i++)
            {
                Call(area, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, points[i].X, points[i].Y, 0));
            }
            Point last = points[points.Length - 1];
            Call(area, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
        }

        public static Bitmap Snapshot(Control control)
        {
            // The caller owns the returned bitmap and disposes it.
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }
    }
}
