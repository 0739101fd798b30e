using System.Collections.Generic;

namespace GarneRen.General.Entidades.Zaltano
{
    /// <summary>
    /// Parámetros de api/Catalogo/BusquedaArticulosCompleto de la API Zaltano.
    /// </summary>
    public class BusquedaArticulosCompletoZaltano
    {
        public List<string> CodigosCatalogos { get; set; }
        public bool IgnorarLimite { get; set; }
    }
}
