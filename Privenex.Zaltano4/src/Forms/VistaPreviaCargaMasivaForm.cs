using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Vista previa de la carga masiva de artículos leídos de Excel. "Guardar" guarda primero las asignaciones nuevas de
    /// países, unidades y estados y después los artículos con los campos elegidos; OK = guardados.
    /// </summary>
    public class VistaPreviaCargaMasivaForm : BaseForm
    {
        private VistaPreviaCargaMasivaForm(List<ArticuloCatalogo> articulos, List<CamposSeleccionCargaMasiva> campos, bool validarNcm,
            List<MapeoPaisCargaMasiva> mapeosPais, List<MapeoUnidadCargaMasiva> mapeosUnidad, List<MapeoEstadoMercaderiaCargaMasiva> mapeosEstado)
        {
            Text = "Vista previa de la carga masiva";
            ClientSize = new Size(1000, 520);
            StartPosition = FormStartPosition.CenterScreen;
            var grilla = Dialogos.Grilla(typeof(ArticuloCatalogo), false, "CodigoCatalogo:Catálogo", "CodigoArticulo:Código", "Descripcion:Descripción", "Ncm:Posición",
                "Sufijos", "CodigoUnidadDeclarada:Unidad", "KgNetoUnitario:Kg unitario", "CodigoPaisOrigen:Origen", "CodigoEstadoMercaderia:Estado mercadería", "PrecioUnitario:Unitario",
                "Marca", "Modelo", "Estado");
            grilla.DataSource = articulos;
            Controls.Add(grilla);
            Controls.Add(new Label
            {
                Dock = DockStyle.Top, Height = 30, Padding = new Padding(8),
                Text = $"{articulos.Count} artículos; asignaciones nuevas: {mapeosPais.Count} países, {mapeosUnidad.Count} unidades, {mapeosEstado.Count} estados"
            });
            var botones = Dialogos.PanelBotones(this);
            botones.Boton("Cancelar", null).DialogResult = DialogResult.Cancel;
            botones.Boton("Guardar", async () => await Util.Try(async () =>
            {
                var da = Program.GetMongoDA();
                if (mapeosPais.Any() || mapeosUnidad.Any() || mapeosEstado.Any())
                {
                    var (okMapeos, errorMapeos) = await this.EjecutarConProgressDialog("Guardando asignaciones...", da.InsertMapeosCargaMasiva(mapeosPais, mapeosUnidad, mapeosEstado));
                    if (!okMapeos)
                    {
                        MessageBox.Show(errorMapeos, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Como al guardar un artículo, el servicio exige el permiso (lock) del catálogo.
                foreach (var catalogo in articulos.Select(a => a.CodigoCatalogo).Distinct())
                    if (!await this.ObtenerPermiso(TipoLock.CatalogoProductos, catalogo, "guardar los artículos en el catálogo " + catalogo))
                        return;
                var (ok, error, estadosInexistentes) = await this.EjecutarConProgressDialog("Guardando articulos...", da.InsertArticulosCargaMasiva(articulos, campos, validarNcm));
                if (!ok)
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (estadosInexistentes?.Any() == true)
                    MessageBox.Show("Los siguientes estados de artículo no existen: " + string.Join(", ", estadosInexistentes), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.OK;
            }, "Error al guardar los articulos de carga masiva"));
        }

        public static DialogResult Mostrar(IEnumerable<ArticuloCatalogo> articulos, IEnumerable<CamposSeleccionCargaMasiva> campos, bool validarNcm,
            IEnumerable<MapeoPaisCargaMasiva> mapeosPais, IEnumerable<MapeoUnidadCargaMasiva> mapeosUnidad,
            IEnumerable<MapeoEstadoMercaderiaCargaMasiva> mapeosEstadoMercaderia)
        {
            using (var form = new VistaPreviaCargaMasivaForm(articulos.ToList(), campos.ToList(), validarNcm, mapeosPais?.ToList() ?? new List<MapeoPaisCargaMasiva>(),
                mapeosUnidad?.ToList() ?? new List<MapeoUnidadCargaMasiva>(), mapeosEstadoMercaderia?.ToList() ?? new List<MapeoEstadoMercaderiaCargaMasiva>()))
                return form.ShowDialog();
        }
    }
}
