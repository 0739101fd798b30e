using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Líneas de beneficio de un item; la clave es la del item más NroLinea.
    /// </summary>
    public class Item_Beneficios
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }
        [Key, Column(Order = 2)]
        public int NroLinea { get; set; }
        public string AutPago { get; set; }
        public string CodigoConcepto { get; set; }
        public double? MontoBenef { get; set; }
    }
}
