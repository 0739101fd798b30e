/*
 * A single clickable page number for a pager: a circle icon with a label on top shows the number.
 * Inicializar fills in the number, the active flag and the shared list parameters and paints the
 * control. The mouse handlers recolor only inactive pages. A click on either part writes this
 * page's number into the shared paginator and calls the list's load function.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarneRen.General.Entidades;

namespace GarneRen.General.Controles
{
    public partial class ctrlPagina : UserControl
    {
        #region Atributos
        /// <summary>
        /// Hex color codes passed to ColorUtils.ObtenerColor: ColorActivo for the current page,
        /// ColorMarca for hovering, Color for an idle page.
        /// </summary>
        public const string ColorActivo = "#659db8";
        public const string ColorMarca = "#4e89a6";
        public const string Color = "#326a85";

        /// <summary>
        /// Read by every hover handler. Assigning it directly does not repaint; only Inicializar
        /// applies the matching colors.
        /// </summary>
        public bool Activo { get; set; }
        public int Numero { get; set; }
        public ParametrosLista ParametrosLista { get; set; }
        #endregion

        #region Initialize
        public ctrlPagina()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Must run before any click, because CargarPagina reads ParametrosLista and Numero. For
        /// example, Numero 3 shows "3" on the label.
        /// </summary>
        public void Inicializar(int Numero, bool Activo, ParametrosLista ParametrosLista)
        {
            this.lblPagina.Text = Numero.ToString();
            this.Activo = Activo;
            this.Numero = Numero;
            this.ParametrosLista = ParametrosLista;
            if (Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(ColorActivo);
                // Both icon colors get one value so the circle shows the same color in either
                // state and matches the label.
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(ColorActivo);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(ColorActivo);
            } else {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(Color);
            }
        }

        /// <summary>
        /// The active page is never recolored on hover, so it keeps ColorActivo.
        /// </summary>
        private void lblPagina_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(ColorMarca);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(ColorMarca);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(ColorMarca);
            }
        }

        /// <summary>
        /// Moving from the label onto the icon raises this leave and then the icon's MouseMove,
        /// which marks the page again.
        /// </summary>
        private void lblPagina_MouseLeave(object sender, EventArgs e)
        {
            if (!this.Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(Color);
            }
        }

        private void iconButtonPagina_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(ColorMarca);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(ColorMarca);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(ColorMarca);
            }
        }

        private void iconButtonPagina_MouseLeave(object sender, EventArgs e)
        {
            if (!this.Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(Color);
            }
        }

        /// <summary>
        /// Restores the idle color when the pointer leaves the whole control.
        /// </summary>
        private void ctrlPagina_MouseLeave(object sender, EventArgs e)
        {
            if (!this.Activo) {
                this.lblPagina.BackColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.InActiveColor = ColorUtils.ObtenerColor(Color);
                this.iconButtonPagina.ActiveColor = ColorUtils.ObtenerColor(Color);
            }
        }

        private void iconButtonPagina_Click(object sender, EventArgs e)
        {
            CargarPagina();
        }

        private void lblPagina_Click(object sender, EventArgs e)
        {
            CargarPagina();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// The page number is stored before FuncionCargar is invoked, so the loader receives
        /// ParametrosLista with the requested page already set.
        /// </summary>
        private void CargarPagina()
        {
            this.ParametrosLista.Paginador.Pagina = this.Numero;
            this.ParametrosLista.FuncionCargar.Invoke(ParametrosLista);
        }
        #endregion
    }
}
