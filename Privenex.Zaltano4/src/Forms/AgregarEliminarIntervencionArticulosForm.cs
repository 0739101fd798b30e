using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Intervención a agregar o quitar de los artículos de un catálogo, y la posición y el país de origen que deben tener
    /// los artículos (vacíos: todos). Devuelve (resultado, id de la intervención, posición, país de origen).
    /// </summary>
    public class AgregarEliminarIntervencionArticulosForm : FormularioCampos
    {
        private readonly ComboBox intervencion;
        private readonly TextBox ncm, paisOrigen;

        private AgregarEliminarIntervencionArticulosForm(string titulo) : base(titulo)
        {
            intervencion = Agregar("Intervención", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(Intervencion.Descripcion), ValueMember = nameof(Intervencion.Id) });
            ncm = Texto("Posición (F6)");
            BuscadorNcm(ncm, new[] { TipoNcm.CodigoNcm, TipoNcm.CodigoNcmDeclarado, TipoNcm.NcmNaladisa });
            paisOrigen = Texto("País de origen (F6)");
            BuscadorDatosGenericos<Pais>(paisOrigen);
            Cargar = async () => intervencion.DataSource = await Program.GetMongoDA().SelectIntervenciones();
            Validar = () => intervencion.SelectedValue == null ? "Debe elegir la intervención" : null;
        }

        private static (DialogResult, string, string, string) Mostrar(string titulo)
        {
            using (var form = new AgregarEliminarIntervencionArticulosForm(titulo))
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK
                    ? (resultado, (string)form.intervencion.SelectedValue, form.ncm.Text.Trim(), form.paisOrigen.Text.Trim())
                    : (resultado, null, null, null);
            }
        }

        public static (DialogResult, string, string, string) MostrarAgregar(string catalogo) => Mostrar("Agregar intervención a artículos del catálogo " + catalogo);

        public static (DialogResult, string, string, string) MostrarEliminar(string catalogo) => Mostrar("Eliminar intervención de artículos del catálogo " + catalogo);
    }
}
