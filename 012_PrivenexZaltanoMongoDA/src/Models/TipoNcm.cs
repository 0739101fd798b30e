namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Kinds of NCM entry.
    /// </summary>
    public enum TipoNcm
    {
        Ncm, TRAM, Particular, Rancho
    }
}
