/*
 * Describes an event of a TipoUltimoEventoEnum type for a DespachoID. The Error flag and
 * CodigoError and DescripcionError are set independently, and nothing here keeps them consistent.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Model;

namespace Privenex.LanviTix.Modelo.Auxiliar
{
    public class UltimoEvento
    {
        public string Valor { get; set; }
        public TipoUltimoEventoEnum Tipo { get; set; }

        public int DespachoID { get; set; }
        public int CodigoError { get; set; }
        public string DescripcionError { get; set; }

        public bool Error { get; set; }
    }
}
