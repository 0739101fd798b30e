using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Pertenencia de una persona a una organización: legajos, área, cargo, sub-organización y fechas.
    /// </summary>
    public class UtilidadesOrganizacionPersona
    {
        public string CUIT { get; set; }
        public UtilidadesOrganizacion Organizacion { get; set; }
        public List<int> NumerosLegajo { get; set; }
        public string Area { get; set; }
        public string Cargo { get; set; }
        public UtilidadesSubOrganizacion SubOrganizacion { get; set; }
        public DateTime? FechaIngreso { get; set; }
        public DateTime? FechaEgreso { get; set; }
    }
}
