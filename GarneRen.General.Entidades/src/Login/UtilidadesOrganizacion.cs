using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Organización (empresa) a la que pertenecen usuarios y personas, identificada por CUIT.
    /// </summary>
    public class UtilidadesOrganizacion
    {
        public int ID { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
        public List<UtilidadesSubOrganizacion> SubOrganizaciones { get; set; }
    }
}
