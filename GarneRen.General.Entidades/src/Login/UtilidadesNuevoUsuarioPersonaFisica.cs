
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Datos para crear o modificar un usuario persona física (firma electrónica).
    /// </summary>
    public class UtilidadesNuevoUsuarioPersonaFisica
    {
        public string Usuario { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Email { get; set; }
        public string CUIL { get; set; }
        public string Telefono { get; set; }
    }
}
