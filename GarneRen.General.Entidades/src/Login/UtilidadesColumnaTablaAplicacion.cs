/*
 * Describes one table column: internal and descriptive names, enabled and selected flags, an order
 * and a sort type. It also has nullable links to a column type and a table.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesColumnaTablaAplicacion
    {
        #region Propiedades
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string NombreDescriptivo { get; set; }
        public bool Habilitado { get; set; }
        public bool Seleccionada { get; set; }
        public int Orden { get; set; }
        public int? TipoColumnaID { get; set; }
        public int? TablaID { get; set; }
        public UtilidadesTipoOrdenamientoColumnaEnum TipoOrdenamiento { get; set; }

        #endregion
    }
}
