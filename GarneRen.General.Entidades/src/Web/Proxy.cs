namespace GarneRen.General.Entidades.Web
{
    /// <summary>
    /// Proxy HTTP por el que salen las llamadas web (DireccionProxy, PuertoProxy, UsuarioProxy y ContraseñaProxy del App.config).
    /// </summary>
    public class Proxy
    {
        public string Direccion { get; set; }
        public string Puerto { get; set; }
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
    }
}
