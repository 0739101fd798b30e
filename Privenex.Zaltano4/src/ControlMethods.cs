/*
 * Builds a closed path for a rectangle with rounded corners by adding the four corner arcs
 * clockwise from top-left. The caller owns the returned path and disposes it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Privenex.Zaltano4
{
    public static class ControlMethods
    {
        public static GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            // Each corner arc sits in a square box twice the radius wide: for 100x30 bounds and
            // radius 5, the 10x10 box moves to X=90, then Y=20.
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath path = new GraphicsPath();

            // A zero radius would give arcs of zero size, so a plain rectangle is added instead.
            if (radius == 0) // No redondera nada: es un rectángulo perfecto
            {
                path.AddRectangle(bounds);
                return path;
            }

            // Esquina superior izquierda
            path.AddArc(arc, 180, 90);

            // Esquina superior derecha
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);

            // Esquina inferior derecha
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Esquina inferior izquierda
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            // AddArc joins each arc to the previous one with a straight line; closing the figure
            // adds the last edge, back up the left side.
            path.CloseFigure();

            return path;
        }
    }
}
