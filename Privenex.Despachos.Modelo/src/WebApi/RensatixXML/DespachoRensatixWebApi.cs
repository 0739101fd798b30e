namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    /// <summary>
    /// Raw XML payload for the Rensatix import, with an optional encoding code.
    /// </summary>
    public class DespachoRensatixWebApi
    {
        public string xml { get; set; }
        public int? Codificacion { get; set; }
    }
}
