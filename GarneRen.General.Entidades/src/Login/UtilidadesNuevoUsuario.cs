using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Datos para crear o modificar un usuario del Login: credenciales, rol inicial, persona y posiciones en la organización.
    /// </summary>
    public class UtilidadesNuevoUsuario
    {
        public int? UserId { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
        public int? RolAplicacionID { get; set; }
        public int? CreadoPorUserId { get; set; }
        public string CuitOrganizacionSeleccionada { get; set; }
        public UtilidadesPersona Persona { get; set; }
        public List<UtilidadesUsuarioPosicionOrganizacion> PosicionesOrganizaciones { get; set; }
        public UtilidadesUsuarioDatosAnonimo DatosAnonimo { get; set; }
    }
}
