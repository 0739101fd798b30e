/*
 * Flat record giving, for one NroDespacho, the CUIT and name of both the despachante and the
 * impo-expo party.
 */
namespace Privenex.Despachos.Modelo.WebApi
{
    public class InformacionDespachoWebApi
    {
        public string NroDespacho { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
    }
}
