using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Panel de carga y edición de un subitem dentro de ListadoSubitemsControl: los datos del artículo, cantidades,
    /// precio, kilos y orígenes. Guarda con el lock de la carpeta (InsertSubitem crea o reemplaza por Id) y avisa con
    /// <see cref="SubitemGuardado"/>. La posición se valida con ValidadorNCM y sus sufijos se piden con el ValidadorSufijos
    /// de la posición validada (al guardar si no son válidos, y con F6 en los sufijos). Con la carátula bloqueada los
    /// campos quedan de solo lectura.
    /// </summary>
    public partial class SubitemForm : UserControl
    {
        public event EventHandler<SubitemGuardadoEventArgs> SubitemGuardado;

        private string carpeta;
        private Subitem subitem;
        private readonly Label lblTitulo = new Label { Name = "lblTitulo", AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly CustomTextBox txtCatalogo = Txt("txtCatalogo", 80), txtArticulo = Txt("txtArticulo", 120), txtDescripcion = Txt("txtDescripcion", 360),
            txtNcm = Txt("txtNcm", 130), txtSufijos = Txt("txtSufijos", 360), txtUnidad = Txt("txtUnidad", 50), txtCantidad = Txt("txtCantidad"),
            txtPrecioUnitario = Txt("txtPrecioUnitario"), txtTotalFob = Txt("txtTotalFob"), txtKgNeto = Txt("txtKgNeto"), txtPaisOrigen = Txt("txtPaisOrigen", 50),
            txtEstadoMercaderia = Txt("txtEstadoMercaderia", 50), txtFiller = Txt("txtFiller", 200), txtNroFactura = Txt("txtNroFactura", 120);
        private readonly Button btnGuardar = new Button { Name = "btnGuardar", Text = "Guardar (F11)", AutoSize = true };

        public SubitemForm()
        {
            txtTotalFob.ReadOnly = true;
            txtTotalFob.TabStop = false;
            var flujo = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            flujo.Controls.AddRange(new Control[] { lblTitulo,
                Fila("Catálogo / artículo", txtCatalogo, txtArticulo),
                Fila("Descripción", txtDescripcion),
                Fila("NCM / sufijos (F6)", txtNcm, txtSufijos),
                Fila("Unidad / cantidad", txtUnidad, txtCantidad),
                Fila("Precio unitario / FOB", txtPrecioUnitario, txtTotalFob),
                Fila("Kg neto", txtKgNeto),
                Fila("País de origen / estado", txtPaisOrigen, txtEstadoMercaderia),
                Fila("Filler", txtFiller),
                Fila("Nro. de factura", txtNroFactura, btnGuardar) });
            Controls.Add(flujo);
            Altura = 300;
            txtCantidad.TextChanged += (s, e) => CalcularFob();
            txtPrecioUnitario.TextChanged += (s, e) => CalcularFob();
            btnGuardar.Click += async (s, e) => await GuardarSubitem(false);
            txtSufijos.KeyDown += async (s, e) =>
            {
                if (e.KeyCode == Keys.F6 && !Bloqueado)
                    await Util.Try(async () => { await ValidarNcmYSufijos(true); }, "Error al ingresar los sufijos");
            };
        }

        /// <summary>Altura que el panel necesita en el splitter.</summary>
        public int Altura { get; protected set; }

        /// <summary>La carátula está bloqueada: no se puede editar ni guardar.</summary>
        public bool Bloqueado { get; set; }

        /// <summary>Id del subitem abierto (null si es uno nuevo).</summary>
        public string IdSubitem => subitem?.Id;

        public async Task CargarSubitem(string carpeta, string idSubitem)
        {
            await Util.Try(async () =>
            {
                var leido = await Program.GetMongoDA().SelectSubitem(idSubitem);
                await Cargar(carpeta, leido);
            }, "Error al cargar el subitem");
        }

        public async Task CargarSubitemNuevo(string carpeta)
        {
            await Util.Try(async () => await Cargar(carpeta, null), "Error al preparar el subitem nuevo");
        }

        private async Task Cargar(string carpeta, Subitem leido)
        {
            var estado = await Program.GetMongoDA().GetEstadoCaratula(carpeta);
            this.carpeta = carpeta;
            subitem = leido;
            Bloqueado = estado.CaratulaBloqueada;
            lblTitulo.Text = Titulo(leido);
            txtCatalogo.Text = leido?.IdCatalogo;
            txtArticulo.Text = leido?.IdArticulo;
            txtDescripcion.Text = leido?.Descripcion;
            txtNcm.Text = leido?.Ncm;
            txtSufijos.Text = leido?.Sufijos;
            txtUnidad.Text = leido?.CodigoUnidadDeclarada;
            txtCantidad.Text = leido?.CantidadDeclarada.ToString();
            txtPrecioUnitario.Text = leido?.PrecioUnitario.ToString();
            txtTotalFob.Text = leido?.TotalFob.ToString("0.00");
            txtKgNeto.Text = leido?.KgNeto.ToString();
            txtPaisOrigen.Text = leido?.CodigoPaisOrigen;
            txtEstadoMercaderia.Text = leido?.CodigoEstadoMercaderia;
            txtFiller.Text = leido?.Filler;
            txtNroFactura.Text = leido?.NroFactura;
            foreach (var t in new[] { txtCatalogo, txtArticulo, txtDescripcion, txtNcm, txtSufijos, txtUnidad, txtCantidad, txtPrecioUnitario, txtKgNeto,
                txtPaisOrigen, txtEstadoMercaderia, txtFiller, txtNroFactura })
                t.ReadOnly = Bloqueado;
            btnGuardar.Enabled = !Bloqueado;
        }

        private void CalcularFob()
        {
            txtTotalFob.Text = Math.Round((txtCantidad.GetDecimal() ?? 0) * (txtPrecioUnitario.GetDecimal() ?? 0), 2).ToString("0.00");
        }

        /// <summary>
        /// Guarda el subitem abierto (F11 y F12 del listado; el listado carga después uno nuevo en los dos casos).
        /// </summary>
        public async Task GuardarSubitem(bool nuevoAlGuardar)
        {
            if (Bloqueado || carpeta == null)
                return;
            await Util.Try(async () =>
            {
                foreach (var t in new[] { txtCantidad, txtPrecioUnitario, txtKgNeto })
                {
                    if (!string.IsNullOrWhiteSpace(t.Text) && t.GetDecimal() == null)
                    {
                        MessageBox.Show("El valor ingresado debe ser un número", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        t.Select();
                        return;
                    }
                }
                if (!await ValidarNcmYSufijos(false))
                    return;
                var form = FindForm();
                if (!await form.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.SeEditaSubitem, carpeta)))
                {
                    MessageBox.Show($"No se puede guardar el subitem porque otro usuario está modificando la carpeta {carpeta}", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var nuevo = subitem == null;
                var s = subitem ?? new Subitem { EmpresaId = Program.UsuarioActual.EmpresaActual, Carpeta = carpeta };
                s.IdCatalogo = Texto(txtCatalogo);
                s.IdArticulo = Texto(txtArticulo);
                s.Descripcion = Texto(txtDescripcion);
                s.Ncm = Texto(txtNcm)?.ToUpper();
                s.Sufijos = Texto(txtSufijos);
                s.CodigoUnidadDeclarada = Texto(txtUnidad);
                s.CantidadDeclarada = txtCantidad.GetDecimal() ?? 0;
                s.PrecioUnitario = txtPrecioUnitario.GetDecimal() ?? 0;
                s.TotalFob = Math.Round(s.CantidadDeclarada * s.PrecioUnitario, 2);
                s.KgNeto = txtKgNeto.GetDecimal() ?? 0;
                s.CodigoPaisOrigen = Texto(txtPaisOrigen)?.ToUpper();
                s.CodigoEstadoMercaderia = Texto(txtEstadoMercaderia)?.ToUpper();
                s.Filler = Texto(txtFiller);
                s.NroFactura = Texto(txtNroFactura);

                var (exito, error, guardado) = await form.EjecutarConProgressDialog("Guardando subitem...", Program.GetMongoDA().InsertSubitem(s));
                if (!exito)
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                subitem = guardado;
                lblTitulo.Text = Titulo(guardado);
                SubitemGuardado?.Invoke(this, new SubitemGuardadoEventArgs(nuevo, guardado));
            }, "Error al guardar el subitem");
        }

        /// <summary>
        /// Valida la posición (la deja escrita completa, p. ej. 84713012000 como 8471.30.12.000W) y, si sus sufijos no son
        /// válidos para ella o <paramref name="pedirSufijos"/>, los pide. False si la posición no existe o se cancela.
        /// Sin posición no hay nada que validar.
        /// </summary>
        private async Task<bool> ValidarNcmYSufijos(bool pedirSufijos)
        {
            if (string.IsNullOrWhiteSpace(txtNcm.Text))
                return true;
            var form = FindForm();
            var validador = new ValidadorNCM(Program.GetMongoDA(), new UIValidacionSufijos(form));
            var (ok, ncmValidado) = await form.EjecutarConProgressDialog("Validando posición...", validador.ValidarNCMArreglandoPuntos(txtNcm.Text.Trim()));
            if (!ok)
            {
                MessageBox.Show("La posición arancelaria no es válida", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNcm.Select();
                return false;
            }
            txtNcm.Text = ncmValidado.Ncm.POSICION_ARANCELARIA;
            var validadorSufijos = await ncmValidado.GetValidadorSufijos();
            if (!pedirSufijos && validadorSufijos.ValidarSufijos(txtSufijos.Text.Trim()))
                return true;
            var (_, sufijos) = validadorSufijos.IngresarSufijos("", "", txtArticulo.Text.Trim(), false, txtSufijos.Text.Trim());
            if (sufijos == null)
                return false;
            txtSufijos.Text = sufijos;
            return true;
        }

        /// <summary>Pasa el foco a <paramref name="siguiente"/> sin validar el campo que lo tenía.</summary>
        public void SelectSalteandoValidacion(Control siguiente)
        {
            var validaba = siguiente.CausesValidation;
            siguiente.CausesValidation = false;
            siguiente.Select();
            siguiente.CausesValidation = validaba;
        }

        private static string Titulo(Subitem s) => s == null ? "Subitem nuevo" : $"Subitem {s.Orden}: {s.IdArticulo}";

        private static string Texto(TextBox t) => string.IsNullOrWhiteSpace(t.Text) ? null : t.Text.Trim();

        private static CustomTextBox Txt(string nombre, int ancho = 100) => new CustomTextBox { Name = nombre, Width = ancho };

        private static FlowLayoutPanel Fila(string rotulo, params Control[] controles)
        {
            var fila = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            fila.Controls.Add(new Label { Text = rotulo, Width = 160, Margin = new Padding(3, 6, 3, 3) });
            fila.Controls.AddRange(controles);
            return fila;
        }
    }
}
