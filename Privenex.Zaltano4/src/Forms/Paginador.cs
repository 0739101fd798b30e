/*
 * A WinForms user control that draws a row of page-navigation buttons and rebuilds it whenever the
 * page changes. Reset stores the current page and page count and builds the buttons only at run
 * time, not in the designer. Each enabled button calls CambiarPagina, which checks the target,
 * awaits the OnCambioPagina callback, and only then updates PaginaActual and redraws. The whole
 * change runs inside Util.Try with an error message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    public partial class Paginador : UserControl
    {
        /// <summary>
        /// Captured once in the constructor so Reset can skip building buttons while the control is
        /// hosted in the designer.
        /// </summary>
        private System.ComponentModel.LicenseUsageMode licenseUsageMode;

        public int PaginaActual { get; private set; }
        public int CantidadPaginas { get; private set; }

        public Func<int, Task> OnCambioPagina { get; set; }

        public Paginador()
        {
            InitializeComponent();
            PaginaActual = 1;
            CantidadPaginas = 0;
            licenseUsageMode = System.ComponentModel.LicenseManager.UsageMode;
        }

        public void Reset(int PaginaActual, int CantidadPaginas)
        {
            this.PaginaActual = PaginaActual;
            this.CantidadPaginas = CantidadPaginas;
            if (licenseUsageMode == System.ComponentModel.LicenseUsageMode.Runtime)
                CrearControles();
        }

        public async Task CambiarPagina(int nuevaPagina)
        {
            await Util.Try(async () =>
            {
                // With CantidadPaginas at 0, every target is rejected.
                if (nuevaPagina < 1 || nuevaPagina > CantidadPaginas)
                {
                    throw new ArgumentOutOfRangeException("nuevaPagina");
                }

                // The callback is awaited before PaginaActual is assigned, so if it throws, the
                // current page and buttons stay as they were. A null callback is treated as an
                // already completed task.
                await (OnCambioPagina?.Invoke(nuevaPagina) ?? Task.CompletedTask);

                this.PaginaActual = nuevaPagina;

                CrearControles();
            }, "Error al cambiar de pagina", null, null);
        }

        private Button CrearBoton(string texto, int pagina, bool enabled, bool active)
        {
            var boton = new BaseButton
            {
                Text = texto,
                Enabled = enabled,
                AutoSize = true,
            };

            // Only enabled buttons get a click handler. The current page's button is disabled, so
            // clicking it does nothing.
            if (enabled)
            {
                boton.Click += async (s, e) =>
                {
                    await CambiarPagina(pagina);
                };
            }

            if (active)
            {
                boton.BackColor = Color.FromArgb(33, 106, 235);
                boton.ForeColor = Color.White;
            }

            return boton;
        }

        private void CrearControles()
        {
            // The whole row is discarded and rebuilt on every change. No button is kept between
            // calls.
            flowLayoutPanel1.Controls.Clear();

            flowLayoutPanel1.Controls.Add(CrearBoton("<<", 1, PaginaActual != 1 && CantidadPaginas != 0, false));
            flowLayoutPanel1.Controls.Add(CrearBoton("<", PaginaActual - 1, PaginaActual != 1 && CantidadPaginas != 0, false));

            flowLayoutPanel1.Controls.Add(CrearBoton("1", 1, PaginaActual != 1 && CantidadPaginas != 0, PaginaActual == 1));
            // Up to six pages, every page number is shown. For example, with 4 pages and page 2
            // current, the buttons are 1 2 3 4, with 2 highlighted and disabled.
            if (CantidadPaginas <= 6)
            {
                for (int i = 0; i < CantidadPaginas - 1; i++)
                {
                    var p = i + 2;
                    flowLayoutPanel1.Controls.Add(CrearBoton(p.ToString(), p, PaginaActual != p, PaginaActual == p));
                }

            }
            else
            {
                // Beyond six pages, the row shows pages 1 to 3, the last three pages, and the
                // current page between them when it is not one of those. Disabled "..." buttons
                // mark the gaps. For example, with 10 pages and page 6 current: 1 2 3 ... 6 ... 8
                // 9 10. With page 4 current: 1 2 3 4 ... 8 9 10.
                flowLayoutPanel1.Controls.Add(CrearBoton("2", 2, PaginaActual != 2, PaginaActual == 2));
                flowLayoutPanel1.Controls.Add(CrearBoton("3", 3, PaginaActual != 3, PaginaActual == 3));

                if (PaginaActual > 4)
                {
                    flowLayoutPanel1.Controls.Add(CrearBoton("...", 1, false, false));
                }

                if (PaginaActual > 3 && PaginaActual < CantidadPaginas - 2)
                {
                    flowLayoutPanel1.Controls.Add(CrearBoton(PaginaActual.ToString(), PaginaActual, false, true));
                }

                if (PaginaActual < CantidadPaginas - 3)
                {
                    flowLayoutPanel1.Controls.Add(CrearBoton("...", 1, false, false));
                }

                flowLayoutPanel1.Controls.Add(CrearBoton((CantidadPaginas - 2).ToString(), CantidadPaginas - 2, PaginaActual != CantidadPaginas - 2, PaginaActual == CantidadPaginas - 2));
                flowLayoutPanel1.Controls.Add(CrearBoton((CantidadPaginas - 1).ToString(), CantidadPaginas - 1, PaginaActual != CantidadPaginas - 1, PaginaActual == CantidadPaginas - 1));
                flowLayoutPanel1.Controls.Add(CrearBoton(CantidadPaginas.ToString(), CantidadPaginas, PaginaActual != CantidadPaginas, PaginaActual == CantidadPaginas));
            }

            // The next and last buttons are disabled on the final page or when there are no pages.
            flowLayoutPanel1.Controls.Add(CrearBoton(">", PaginaActual + 1, PaginaActual != CantidadPaginas && CantidadPaginas != 0, false));
            flowLayoutPanel1.Controls.Add(CrearBoton(">>", CantidadPaginas, PaginaActual != CantidadPaginas && CantidadPaginas != 0, false));
        }
    }
}
