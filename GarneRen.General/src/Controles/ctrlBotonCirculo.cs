using GarneRen.FontAwesome;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GarneRen.General.Controles
{
    /// <summary>
    /// Botón redondo con un icono (y un texto opcional). El círculo toma Color, ColorActivo con el mouse
    /// encima y ColorMarca al presionar; el icono, ColorIcono/ColorIconoActivo. El clic llama a
    /// FuncionClick con los parámetros del botón (por ejemplo el objeto de la fila).
    /// </summary>
    public class ctrlBotonCirculo : UserControl
    {
        public delegate void FuncionClickBoton(List<object> Parametros);

        public FuncionClickBoton FuncionClick { get; set; }
        public List<object> Parametros { get; set; }

        private readonly IconButton btnCirculo = new IconButton();
        private readonly IconButton btnIcono = new IconButton();
        private readonly Label lblTexto = new Label();
        private readonly string ColorMarca;

        public ctrlBotonCirculo(IconType Icono, string Texto, string Color, string ColorActivo, string ColorMarca, string ColorIcono, string ColorIconoActivo, string ColorTexto, List<object> Parametros)
        {
            this.Parametros = Parametros;
            this.ColorMarca = ColorMarca;
            this.Size = new Size(Texto != null && Texto != "" ? 120 : 36, 36);
            this.BackColor = System.Drawing.Color.Transparent;

            btnCirculo.IconType = IconType.Circle;
            btnCirculo.InActiveColor = ColorUtils.ObtenerColor(Color);
            btnCirculo.ActiveColor = ColorUtils.ObtenerColor(ColorActivo);
            btnCirculo.Bounds = new Rectangle(0, 0, 36, 36);

            btnIcono.IconType = Icono;
            btnIcono.InActiveColor = ColorUtils.ObtenerColor(ColorIcono);
            btnIcono.ActiveColor = ColorUtils.ObtenerColor(ColorIconoActivo);
            btnIcono.BackColor = ColorUtils.ObtenerColor(Color);
            btnIcono.Bounds = new Rectangle(9, 9, 18, 18);

            lblTexto.Text = Texto;
            lblTexto.ForeColor = ColorUtils.ObtenerColor(ColorTexto == "#ffffff" ? Color : ColorTexto);
            lblTexto.AutoSize = true;
            lblTexto.Location = new Point(40, 10);

            this.Controls.Add(btnIcono);
            this.Controls.Add(btnCirculo);
            this.Controls.Add(lblTexto);

            foreach (Control C in this.Controls)
            {
                C.Click += Boton_Click;
                C.MouseDown += Boton_MouseDown;
                C.MouseEnter += (s, e) => btnIcono.BackColor = ColorUtils.ObtenerColor(ColorActivo);
                C.MouseLeave += (s, e) => btnIcono.BackColor = ColorUtils.ObtenerColor(Color);
            }
        }

        private void Boton_MouseDown(object sender, MouseEventArgs e)
        {
            btnCirculo.InActiveColor = ColorUtils.ObtenerColor(ColorMarca);
            btnCirculo.ActiveColor = ColorUtils.ObtenerColor(ColorMarca);
        }

        private void Boton_Click(object sender, EventArgs e)
        {
            FuncionClick?.Invoke(Parametros);
        }
    }
}
