using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Código de unidad para una unidad de la planilla que no existe como tal.
    /// </summary>
    public class IngresoUnidadExcel : IngresoCodigoExcel
    {
        private IngresoUnidadExcel(string valorExcel)
            : base("Asignación de unidad", $"La unidad \"{valorExcel}\" de la planilla no existe. Ingrese el código de unidad que le corresponde", false)
        {
        }

        public static DialogResult Mostrar(string valorExcel, out string codigoUnidad) => Mostrar(new IngresoUnidadExcel(valorExcel), out codigoUnidad);
    }
}
