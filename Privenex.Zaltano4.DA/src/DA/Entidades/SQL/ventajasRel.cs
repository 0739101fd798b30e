/*
 * Plain record of six string auto-properties: CUIT, IdVentaja, IdSubRegimen, NCM, PaisOrigen and
 * OrigenNegado, none of them validated.
 */
namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class ventajasRel
    {
        public string CUIT { get; set; }
        public string IdVentaja { get; set; }
        public string IdSubRegimen { get; set; }
        public string NCM { get; set; }
        public string PaisOrigen { get; set; }
        public string OrigenNegado { get; set; }
    }
}
