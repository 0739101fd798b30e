using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Resultado del armado de items de una carpeta: items, subitems agrupados, información complementaria y ventajas de
    /// los items, y los avisos y certificaciones de sus artículos.
    /// </summary>
    public class ArmadoItemsForm : BaseForm
    {
        private readonly string interno;
        private readonly TabControl pestañas = new TabControl { Dock = DockStyle.Fill };

        public ArmadoItemsForm(string interno)
        {
            this.interno = interno;
            Text = "Armado de items de la carpeta " + interno;
            ClientSize = new Size(1000, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(pestañas);
            Dialogos.PanelBotones(this).Boton("Cerrar", Close);
        }

        private DataGridView Pestaña(string titulo, Type tipo, params string[] columnas)
        {
            var pagina = new TabPage(titulo);
            var grilla = Dialogos.Grilla(tipo, false, columnas);
            pagina.Controls.Add(grilla);
            pestañas.TabPages.Add(pagina);
            return grilla;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await Util.Try(async () =>
            {
                var da = Program.GetMongoDA();
                var armado = await this.EjecutarConProgressDialog("Cargando armado de items...", da.GetArmadoItems(interno));
                Pestaña("Items", typeof(Item), "NroItem:Item", "Ncm:Posición", "Descripcion:Descripción", "CodigoUnidadDeclarada:Unidad", "CantidadDeclarada:Cantidad",
                    "CodigoUnidadEstadistica:Unidad est.", "CantidadEstadistica:Cantidad est.", "PrecioUnitario:Unitario", "TotalFob:FOB", "CodigoPaisOrigen:Origen", "KgNeto:Kg neto")
                    .DataSource = armado?.Items?.OrderBy(i => i.NroItem).ToList();
                Pestaña("Subitems", typeof(SubitemAgrupado), "NroItem:Item", "NroSubitem:Subitem", "IdArticulo:Artículo", "Ncm:Posición", "Sufijos", "Descripcion:Descripción",
                    "CantidadEstadistica:Cantidad est.", "PrecioUnitario:Unitario", "TotalFob:FOB", "CodigoPaisOrigen:Origen", "KgNeto:Kg neto")
                    .DataSource = armado?.Subitems?.OrderBy(s => s.NroItem).ThenBy(s => s.NroSubitem).ToList();
                Pestaña("Información complementaria", typeof(InformacionComplementariaItem), "NroItem:Item", "Codigo:Código", "Valor")
                    .DataSource = armado?.InformacionComplementaria?.ToList();
                Pestaña("Ventajas", typeof(VentajaItem), "NroItem:Item", "Codigo:Código").DataSource = armado?.Ventajas?.ToList();
                Pestaña("Avisos", typeof(AvisoSubitem)).DataSource = (await this.EjecutarConProgressDialog("Cargando avisos...", da.GetAvisosArmadoItems(interno)))?.ToList();
                Pestaña("Certificaciones", typeof(CertificacionSubitem)).DataSource = (await this.EjecutarConProgressDialog("Cargando certificaciones...", da.GetCertificacionesArmadoItems(interno)))?.ToList();
            }, "Error al cargar el armado de items", Close);
        }
    }
}
