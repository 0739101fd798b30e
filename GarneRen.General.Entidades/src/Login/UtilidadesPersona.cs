using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Persona física detrás de un usuario.
    /// </summary>
    public class UtilidadesPersona
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string CodigoUnicoIdentificacion { get; set; }
        public string Telefono { get; set; }
        public List<string> Emails { get; set; }
        public List<UtilidadesOrganizacionPersona> Organizaciones { get; set; }
    }
}
