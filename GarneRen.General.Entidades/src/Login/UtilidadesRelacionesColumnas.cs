
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Relación (join) entre una columna de una tabla y una columna de otra, para armar las consultas de grillas.
    /// </summary>
    public class UtilidadesRelacionesColumnas
    {
        public int ID { get; set; }
        public int Tabla1ID { get; set; }
        public string Tabla1Nombre { get; set; }
        public string Columna1Nombre { get; set; }
        public int Tabla2ID { get; set; }
        public string Tabla2Nombre { get; set; }
        public string Columna2Nombre { get; set; }
    }
}
