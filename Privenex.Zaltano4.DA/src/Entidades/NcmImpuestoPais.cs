/*
 * Links an NCM code to a percentage and an integer CodOBS.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class NcmImpuestoPais
    {
        public string NCM { get; set; }
        public decimal Porcentaje { get; set; }
        public int CodOBS { get; set; }
    }
}
