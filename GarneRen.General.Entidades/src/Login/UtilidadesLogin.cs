namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Pedido de login a la API del Login (api/Login/PostLogin2): credenciales, proyecto y versión de quien se loguea.
    /// </summary>
    public class UtilidadesLogin
    {
        public string Usuario { get; set; }
        public string Password { get; set; }
        public bool? Bank { get; set; }
        public string Proyecto { get; set; }
        public string ProyectoRaiz { get; set; }
        public string Version { get; set; }
        public bool ValidarLogin { get; set; }
    }
}
