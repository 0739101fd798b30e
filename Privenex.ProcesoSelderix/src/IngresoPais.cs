using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Pide el pais de Zaltano que corresponde a un codigo de pais de Selderix sin mapeo.
    /// </summary>
    public static class IngresoPais
    {
        public static DialogResult Mostrar(string codigoSelderix, List<PAIS> paises, out string idPais)
        {
            using (var form = new FormElegirDeLista("Pais de Selderix", "El pais " + codigoSelderix + " de Selderix no tiene equivalente. Elija el pais de Zaltano:",
                paises, "descripcion", "id"))
            {
                var resultado = form.ShowDialog();
                idPais = form.ValorElegido;
                return resultado;
            }
        }
    }
}
