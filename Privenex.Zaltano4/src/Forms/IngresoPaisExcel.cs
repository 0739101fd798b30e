using System.Collections.Generic;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Código de país (tres dígitos) para un país de la planilla que no existe como tal.
    /// </summary>
    public class IngresoPaisExcel : IngresoCodigoExcel
    {
        private IngresoPaisExcel(string valorExcel)
            : base("Asignación de país", $"El país \"{valorExcel}\" de la planilla no existe. Ingrese el código de país que le corresponde", true)
        {
            TextBox.MaxLength = 3;
        }

        public static DialogResult Mostrar(string valorExcel, out string codigoPais) => Mostrar(new IngresoPaisExcel(valorExcel), out codigoPais);

        /// <summary>
        /// Alta de una asignación: el valor de la planilla y luego el código de país.
        /// </summary>
        public static DialogResult MostrarAlta(IEnumerable<string> valoresExistentes, out string valorExcel, out string codigoPais)
        {
            codigoPais = null;
            var resultado = MostrarValorNuevo("Asignación de país", valoresExistentes, out valorExcel);
            return resultado == DialogResult.OK ? Mostrar(valorExcel, out codigoPais) : resultado;
        }
    }
}
