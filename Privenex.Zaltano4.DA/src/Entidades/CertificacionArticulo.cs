/*
 * Pairs a catalog id with an article id, both strings.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class CertificacionArticulo
    {
        public string IdCatalogo { get; set; }
        public string IdArticulo { get; set; }
    }
}
