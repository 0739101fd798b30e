
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Tipo de un campo de búsqueda (texto, rango de fechas, listas…) y cómo se compara en SQL.
    /// </summary>
    public class UtilidadesTipoCampoBusqueda
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int TipoSqlCampoBusquedaID { get; set; }
        public bool PermitirEspacios { get; set; }
    }
}
