/*
 * Holds one named database connection string, both parts as text.
 */
namespace GarneRen.General.Entidades.Configuracion
{
    public class ConnectionStringBaseDatos
    {
        public string Nombre { get; set; }
        public string ConnectionString { get; set; }
    }
}
