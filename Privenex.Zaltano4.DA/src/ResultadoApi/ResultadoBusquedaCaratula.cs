using System;
using System.ComponentModel;

namespace Privenex.Zaltano4.ResultadoApi
{
    /// <summary>
    /// Resultado de la busqueda de caratulas
    /// </summary>
    public class ResultadoBusquedaCaratula
    {
        [Browsable(false)]
        public string Id { get; set; }
        [Browsable(false)]
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        /// <summary>
        /// This DisplayName only matters to code that reads it directly, because Browsable(false)
        /// hides the property from bound views.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Cuit importador")]
        public string CuitImportador { get; set; }
        [Browsable(false)]
        [DisplayName("Cuit despachante")]
        public string CuitDespachante { get; set; }
        [DisplayName("Despachante")]
        public string NombreDespachante { get; set; }
        [DisplayName("Importador")]
        public string NombreImportador { get; set; }
        [DisplayName("SubRegimen")]
        public string CodigoSubregimen { get; set; }
        [DisplayName("Tipo")]
        public string TipoSubregimen { get; set; }
        /// <summary>
        /// Non-nullable, so a missing FOB total shows as 0.
        /// </summary>
        [DisplayName("FOB")]
        public decimal TotalFob { get; set; }
        public DateTime FechaCreacion { get; set; }
        public string VuestraReferencia { get; set; }
        public string Vendedor { get; set; }
    }
}
