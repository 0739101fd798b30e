using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GarneRen.FontAwesome
{
    /// <summary>
    /// Botón que dibuja un icono de Font Awesome con el color inactivo, y con el activo mientras el mouse
    /// está encima. Usa la fuente "FontAwesome" si está instalada; si no, dibuja un círculo.
    /// </summary>
    public class IconButton : PictureBox
    {
        private IconType iconType = IconType.Circle;
        private Color activeColor = Color.Black;
        private Color inActiveColor = Color.DimGray;
        private string toolTipText;
        private bool activo;
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Familia "FontAwesome" instalada (null si no hay): se busca una vez, no en cada repintado.
        /// </summary>
        private static readonly Lazy<FontFamily> FamiliaFontAwesome = new Lazy<FontFamily>(ObtenerFamiliaFontAwesome);

        public IconButton()
        {
            Size = new Size(32, 32);
            Cursor = Cursors.Hand;
            BackColor = Color.Transparent;
        }

        public IconType IconType
        {
            get { return iconType; }
            set { iconType = value; Invalidate(); }
        }

        public Color ActiveColor
        {
            get { return activeColor; }
            set { activeColor = value; Invalidate(); }
        }

        public Color InActiveColor
        {
            get { return inActiveColor; }
            set { inActiveColor = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(this, value); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            activo = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            activo = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            Color Color = activo ? activeColor : inActiveColor;
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int Lado = Math.Max(1, Math.Min(Width, Height) - 2);

            FontFamily Familia = FamiliaFontAwesome.Value;

            if (Familia != null)
            {
                using (Font Fuente = new Font(Familia, Lado * 0.7f, GraphicsUnit.Pixel))
                using (Brush Pincel = new SolidBrush(Color))
                using (StringFormat Formato = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    pe.Graphics.DrawString(((char)(int)iconType).ToString(), Fuente, Pincel, new RectangleF(0, 0, Width, Height), Formato);
                }
            }
            else
            {
                using (Brush Pincel = new SolidBrush(Color))
                {
                    pe.Graphics.FillEllipse(Pincel, (Width - Lado) / 2, (Height - Lado) / 2, Lado, Lado);
                }
            }
        }

        private static FontFamily ObtenerFamiliaFontAwesome()
        {
            using (InstalledFontCollection Fuentes = new InstalledFontCollection())
            {
                foreach (FontFamily Familia in Fuentes.Families)
                {
                    if (Familia.Name.StartsWith("FontAwesome", StringComparison.OrdinalIgnoreCase))
                    {
                        return Familia;
                    }
                }
            }

            return null;
        }
    }
}
