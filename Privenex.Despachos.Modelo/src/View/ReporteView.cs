/*
 * Holds one string array per dispatch section and per item section, each named Campos followed by
 * the section name.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class ReporteView
    {

        /// <summary>
        /// No array is created here, so every array starts null and a reader has to check each one
        /// before indexing or looping over it.
        /// </summary>
        public string[] CamposCaratula { get; set; }
        public string[] CamposDespachoBeneficioReintegro { get; set; }
        public string[] CamposDespachoBultos { get; set; }
        public string[] CamposDespachoInformacionComplementaria { get; set; }
        public string[] CamposDespachoDocumentos { get; set; }
        public string[] CamposDespachoGarantia { get; set; }
        public string[] CamposDespachoIngresosBrutos { get; set; }
        public string[] CamposDespachoIngresosBrutosItem { get; set; }
        public string[] CamposDespachoLiquidacion { get; set; }
        public string[] CamposDespachoLiquidacionItem { get; set; }
        public string[] CamposItem { get; set; }
        public string[] CamposItemInformacionComplementaria { get; set; }
        public string[] CamposItemLiquidacion { get; set; }
        public string[] CamposItemDocumentos { get; set; }
        public string[] CamposItemSubitems { get; set; }
        public string[] CamposItemVentajas { get; set; }


    }
}
