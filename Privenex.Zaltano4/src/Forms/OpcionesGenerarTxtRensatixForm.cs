using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Opciones de la transferencia al Rensatix de una carpeta: el servicio arma el txt con ellas y se guarda en el archivo
    /// que se elige.
    /// </summary>
    public class OpcionesGenerarTxtRensatixForm : FormularioCampos
    {
        private OpcionesGenerarTxtRensatixForm(string interno) : base("Transferencia al Rensatix de la carpeta " + interno)
        {
            var subregimen = Texto("Subrégimen (F6)");
            BuscadorDatosGenericos<Entidades.Subregimen>(subregimen);
            var agregarCarpetaAVendedor = Check("Agregar la carpeta al vendedor");
            var anexoVendedorAtras = Check("Anexo del vendedor atrás");
            var agregarCarpetaAMarcaBultos = Check("Agregar la carpeta a la marca de los bultos");
            var enviarBultos = Check("Enviar bultos", true);
            var informarIExtItemSubitem = Check("Informar IExt por item y subitem");
            var enviarDomicilio = Check("Enviar domicilio del importador/exportador");
            var simiComoIda4 = Check("Generar SIMI como IDA4");
            var referencia = Texto("Referencia interna");
            Cargar = async () => subregimen.Text = (await Program.GetMongoDA().SelectCaratula(interno))?.CodigoSubregimen;
            Validar = () => string.IsNullOrWhiteSpace(subregimen.Text) ? "Debe ingresar el subrégimen" : null;
            Guardar = async () =>
            {
                using (var guardar = new SaveFileDialog { FileName = interno + ".txt", Filter = "Archivos de texto|*.txt|Todos los archivos|*.*" })
                {
                    if (guardar.ShowDialog(this) != DialogResult.OK)
                        return false;
                    await this.EjecutarConProgressDialog("Generando txt...", Program.GetMongoDA().GenerarTxt(guardar.FileName, interno, subregimen.Text.Trim().ToUpper(),
                        agregarCarpetaAVendedor.Checked, agregarCarpetaAMarcaBultos.Checked, anexoVendedorAtras.Checked, informarIExtItemSubitem.Checked,
                        enviarDomicilio.Checked, referencia.Text.Trim(), simiComoIda4.Checked, enviarBultos.Checked));
                    MessageBox.Show("Se generó el archivo " + guardar.FileName, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            };
        }

        public static DialogResult Mostrar(string interno)
        {
            using (var form = new OpcionesGenerarTxtRensatixForm(interno))
                return form.ShowDialog();
        }
    }
}
