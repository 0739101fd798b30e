using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Bultos de una carpeta: se leen de la carátula y se guardan con el permiso de la carpeta.
    /// </summary>
    public class BultosForm : FormularioCampos
    {
        private BultosForm(string interno) : base("Bultos de la carpeta " + interno)
        {
            Bultos bultos = null;
            Cargar = async () =>
            {
                bultos = await Program.GetMongoDA().SelectBultos(interno) ?? new Bultos { Carpeta = interno };
                Enlazar(bultos, nameof(Bultos.MarcaBultos), "Marca");
                Enlazar(bultos, nameof(Bultos.NumeroBultos), "Números");
                Enlazar(bultos, nameof(Bultos.CodigoBultos), "Código de embalaje");
                Enlazar(bultos, nameof(Bultos.TipoBultos), "Tipo");
                Enlazar(bultos, nameof(Bultos.CantidadBultosADespachar), "Cantidad a despachar");
                Enlazar(bultos, nameof(Bultos.CantidadDisponibleBultos), "Cantidad disponible");
                Enlazar(bultos, nameof(Bultos.PesoBultos), "Peso");
                BuscadorDatosGenericos<Via>((TextBox)Enlazar(bultos, nameof(Bultos.Via), "Vía (F6)"));
                Enlazar(bultos, nameof(Bultos.CuitTransporteBultos), "CUIT del transportista");
                Enlazar(bultos, nameof(Bultos.NombreTransporte), "Medio de transporte");
                BuscadorDatosGenericos<Pais>((TextBox)Enlazar(bultos, nameof(Bultos.Bandera), "Bandera (F6)"));
                Enlazar(bultos, nameof(Bultos.VencimientoEmbarque), "Vencimiento del embarque");
                Enlazar(bultos, nameof(Bultos.NoEnviarBultos), "No enviar bultos");
            };
            Guardar = async () =>
            {
                if (!await this.ObtenerPermiso(TipoLock.Carpeta, interno, "guardar los bultos de la carpeta " + interno))
                    return false;
                await this.EjecutarConProgressDialog("Guardando bultos...", Program.GetMongoDA().UpdateBultos(bultos));
                return true;
            };
        }

        public static DialogResult Mostrar(string interno)
        {
            using (var form = new BultosForm(interno))
                return form.ShowDialog();
        }
    }
}
