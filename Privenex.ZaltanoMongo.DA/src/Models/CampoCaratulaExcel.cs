namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Maps a named field to the spreadsheet column it is read from.
    /// </summary>
    public class CampoCaratulaExcel
    {
        public string Campo { get; set; } //Nombre del campo de PC Digit.
        public int Columna { get; set; } //Número de la columna del campo del excel a importar.
    }
}
