/*
 * Holds one named report configuration for a user (IDUsuario), with a separate string for each
 * section. It covers the carátula, nine despacho sub-tables and six item-level sections; no format
 * for those strings is set here.
 */
using Privenex.Despachos.Modelo.Model.Maestras;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class ReportesCampos
    {
        public int ID { get; set; }
        public int IDUsuario { get; set; }
        public string Nombre { get; set; }
        public string CamposCaratula { get; set; }
        public string CamposDespachoBeneficioReintegro { get; set; }

        public string CamposDespachoBultos { get; set; }
        public string CamposDespachoInformacionComplementaria { get; set; }
        public string CamposDespachoDocumentos { get; set; }
        public string CamposDespachoGarantia { get; set; }
        public string CamposDespachoIngresosBrutos { get; set; }
        public string CamposDespachoIngresosBrutosItem { get; set; }
        public string CamposDespachoLiquidacion { get; set; }
        public string CamposDespachoLiquidacionItem { get; set; }

        /// <summary>
        /// Item-level sections: CamposItem for Item itself, then one for each Item_* class in this
        /// document (complementary information, liquidation, documents, subitems and advantages).
        /// </summary>
        public string CamposItem { get; set; }
        public string CamposItemInformacionComplementaria { get; set; }
        public string CamposItemLiquidacion { get; set; }
        public string CamposItemDocumentos { get; set; }
        public string CamposItemSubitems { get; set; }
        public string CamposItemVentajas { get; set; }
        

    }
}
