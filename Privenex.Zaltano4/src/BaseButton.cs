/*
 * Draws a flat button with rounded corners. Each paint first copies the parent's background and
 * contents into the button's area, so the parts outside the rounded shape show whatever lies
 * behind the button. It then fills the shape from ControlMethods.RoundedRect in a colour chosen by
 * the enabled, pressed and hover state. The text is drawn aligned per TextAlign with word wrap,
 * followed by a focus rectangle when one is due. The hot and pressed flags are written only by the
 * mouse overrides and read only in OnPaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class BaseButton : Button
    {
        /// <summary>
        /// Corner radius in pixels, passed to RoundedRect and also used to inset the focus
        /// rectangle; 0 gives square corners.
        /// </summary>
        public int Radius { get; set; } = 5;

        /// <summary>
        /// These overrides request no repaint themselves, so a changed flag shows whenever the
        /// control is next painted.
        /// </summary>
        private bool hot, pressed;

        public BaseButton()
        {
            BackColor = Color.LightGray;
            ForeColor = Color.FromArgb(126, 126, 126); 
        }

        /// <summary>
        /// Paints the parent onto this button's Graphics by shifting the origin by -Left and -Top.
        /// For a button at (30,20), the parent's point (30,20) lands on the button's (0,0). The
        /// clip rectangle is Bounds, which is in parent coordinates, matching that shift.
        /// </summary>
        private void SimulateTransparency(PaintEventArgs pevent)
        {
            GraphicsContainer container = pevent.Graphics.BeginContainer(); // Guardamos el estado de los gráficos
            pevent.Graphics.TranslateTransform(-Left, -Top); // Desplazamos el origen al borde superior izquierdo del botón

            PaintEventArgs eventArgs = new PaintEventArgs(pevent.Graphics, this.Bounds); // Nuevo evento con los gráficos del contenedor (el formulario?)

            // Dibujamos tanto el fondo como lo que haya dentro del control, de manera que se simule lo que verdaderamente hay detrás de él
            InvokePaintBackground(Parent, eventArgs);
            // Background goes first and the parent's own painting second, in the same order the
            // parent draws itself.
            InvokePaint(Parent, eventArgs);

            // Restauramos
            pevent.Graphics.ResetTransform();
            // Ending the container restores the clip and transform saved at BeginContainer, so the
            // rest of OnPaint draws in the button's own coordinates.
            pevent.Graphics.EndContainer(container);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hot = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hot = false;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            pressed = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            pressed = true;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Must run before the fill so the rounded shape lands on top of the copied background,
            // leaving the parent's pixels only in the cut-away corners.
            SimulateTransparency(pevent);
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            
            Color backColor, foreColor;

            // Mostramos los colores según el estado del botón
            if (!Enabled)
            {
                // Enabled is tested first, so a disabled button never shows the pressed or hover
                // colours.
                backColor = ControlPaint.LightLight(this.BackColor);
                foreColor = ControlPaint.Light(this.ForeColor);
            }
            else if (pressed)
            {
                // A factor of 0.01 darkens the back colour only slightly, for a subtle pressed
                // look.
                backColor = ControlPaint.Dark(this.BackColor, 0.01f);
                foreColor = this.ForeColor;
            }
            else if (hot)
            {
                backColor = ControlPaint.Light(this.BackColor);
                foreColor = this.ForeColor;
            }
            else
            {
                backColor = this.BackColor;
                foreColor = this.ForeColor;
            }

            // Mapeamos los valores de ContentAlignment (que tiene el botón de manera predeterminada) a TextFormatFlags
            TextFormatFlags formatFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            // Left and Top are the zero values of TextFormatFlags, so only Right, Bottom and the
            // centre flags need setting; TopLeft maps to Default.
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                    formatFlags = TextFormatFlags.Default;
                    break;
                case ContentAlignment.TopCenter:
                    formatFlags = TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                    formatFlags = TextFormatFlags.Right;
                    break;
                case ContentAlignment.MiddleLeft:
                    formatFlags = TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                    formatFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.MiddleRight:
                    formatFlags = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                    break;
                case ContentAlignment.BottomLeft:
                    formatFlags = TextFormatFlags.Bottom;
                    break;
                case ContentAlignment.BottomCenter:
                    formatFlags = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.BottomRight:
                    formatFlags = TextFormatFlags.Bottom | TextFormatFlags.Right;
                    break;
            }
            // El texto es multilínea
            formatFlags = formatFlags |= TextFormatFlags.WordBreak;

            using (GraphicsPath shape = ControlMethods.RoundedRect(this.ClientRectangle, Radius))
            {
                using (SolidBrush brBack = new SolidBrush(backColor))
                {
                    pevent.Graphics.FillPath(brBack, shape);

                    Rectangle textBounds = this.ClientRectangle;

                    // Damos algo de separación según la alineación del texto
                    if (TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.MiddleLeft ||
                        TextAlign == ContentAlignment.BottomLeft)
                    {
                        // Left-aligned text is shifted 10 pixels right, and right-aligned text
                        // gets a width 10 pixels narrower so it ends 10 pixels from the edge;
                        // centred text gets no padding.
                        textBounds.X += 10;
                    }
                    else if (TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.MiddleRight ||
                             TextAlign == ContentAlignment.BottomRight)
                    {
                        textBounds.Width -= 10;
                    }
                    // Dibujamos el texto
                    TextRenderer.DrawText(pevent.Graphics, Text, this.Font, textBounds, foreColor, formatFlags);

                    // Marco de la selección (la marca que indica que el control es el seleccionado)
                    if (Focused && ShowFocusCues)
                    {
                        Rectangle r = this.ClientRectangle;
                        // A negative inflate shrinks each side by Radius: a 100x30 client area
                        // with radius 5 becomes 90x20 at (5,5), keeping the rectangle inside the
                        // rounded corners.
                        r.Inflate(-Radius, -Radius);
                        ControlPaint.DrawFocusRectangle(pevent.Graphics, r, this.ForeColor, this.BackColor);
                    }
                }
            }
        }
    }
}
