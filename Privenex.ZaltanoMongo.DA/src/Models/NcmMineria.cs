namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Posicion (los 10 primeros caracteres del NCM, "dddd.dd.dd") alcanzada por el regimen de mineria.
    /// </summary>
    public class NcmMineria
    {
        public string Posicion { get; set; }
    }
}
