using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Tabla de base de datos de una aplicación (origen de grillas); Raiz marca la tabla principal de la consulta.
    /// </summary>
    public class UtilidadesTablaAplicacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string NombreDescriptivo { get; set; }
        public bool Raiz { get; set; }
        public List<UtilidadesColumnaTablaAplicacion> Columnas { get; set; }
    }
}
