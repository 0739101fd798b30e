
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Datos que deja quien usa una aplicación sin estar registrado.
    /// </summary>
    public class UtilidadesUsuarioDatosAnonimo
    {
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string CUIL { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string Organizacion { get; set; }
        public string NroCliente { get; set; }
    }
}
