/*
 * Subitem transfer record: an ID, NroSubItem, nullable FOB and quantity values, Sufijos held as
 * one string, and a product code.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public  class SubItemWebApi
    {
        public int ID { get; set; }
        /// <summary>
        /// NroSubItem is a string here but an int in Items_SubitemsView, so converting between the
        /// two needs parsing.
        /// </summary>
        public string NroSubItem { get; set; }
        public double? MontoFOB { get; set; }
        public double? CantidadDeclarada { get; set; }
        public double? CantidadUnidadesDerechoEspecifico { get; set; }
        public string Sufijos { get; set; }
        public double? CantidadEstadistica { get; set; }
        public string CodigoProducto { get; set; }

  }
}
