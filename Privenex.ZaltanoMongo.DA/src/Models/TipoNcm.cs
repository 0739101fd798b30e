namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Kinds of NCM entry.
    /// </summary>
    public enum TipoNcm
    {
        Ncm, TRAM, Particular, Rancho,
        // El tarifario completo de AFIP que carga 002 (ArchivoTarifar.CargarNcmDeArchivo) son posiciones Ncm:
        // se guardan con el mismo valor para que las busquedas por tipo Ncm las encuentren.
        Afip = Ncm
    }
}
