/*
 * Names a stored procedure, the connection string to run it on and the parameters to pass.
 */
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.ListaEnlazada
{
    public class ListaEnlazadaSeleccionarStoredProcedure
    {
        public string NombreStoredProcedure { get; set; }
        public string ConnectionString { get; set; }
        public List<WebUtilsParametroStoredProcedure> Parametros { get; set; }
    }
}
