using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Pide la unidad de Zaltano que corresponde a una unidad de Selderix sin mapeo.
    /// </summary>
    public static class IngresoUnidad
    {
        public static DialogResult Mostrar(string codigoSelderix, List<unidades> unidades, out string idUnidad)
        {
            using (var form = new FormElegirDeLista("Unidad de Selderix", "La unidad " + codigoSelderix + " de Selderix no tiene equivalente. Elija la unidad de Zaltano:",
                unidades, "Descripcion", "id"))
            {
                var resultado = form.ShowDialog();
                idUnidad = form.ValorElegido;
                return resultado;
            }
        }
    }
}
