using System;

namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Información de un despacho que se informa a la Web API de registros.
    /// </summary>
    public class UtilidadesInformacionDespachoWebApi
    {
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public DateTime? FechaAltaSeguimiento { get; set; }
    }
}
