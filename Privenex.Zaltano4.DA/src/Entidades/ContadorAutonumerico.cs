/*
 * Autonumber counter per company and type. Año and Mes are nullable, so either can be left without
 * a value.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class ContadorAutonumerico
    {
        public string Id { get; set; }
        public string EmpresaId { get; set; }
        public int? Año { get; set; }
        public int? Mes { get; set; }
        public string Tipo { get; set; }
        public int AutonumericoCaratula { get; set; }
    }
}
