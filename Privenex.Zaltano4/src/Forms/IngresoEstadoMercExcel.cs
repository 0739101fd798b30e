using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Código de estado de la mercadería para un estado de la planilla que no existe como tal.
    /// </summary>
    public class IngresoEstadoMercExcel : IngresoCodigoExcel
    {
        private IngresoEstadoMercExcel(string valorExcel)
            : base("Asignación de estado de mercadería", $"El estado de mercadería \"{valorExcel}\" de la planilla no existe. Ingrese el código que le corresponde", false)
        {
        }

        public static DialogResult Mostrar(string valorExcel, out string codigoEstado) => Mostrar(new IngresoEstadoMercExcel(valorExcel), out codigoEstado);
    }
}
