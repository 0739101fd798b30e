/*
 * Holds one declaracion element's values as strings plus its Bloqueo entries, filled by
 * doTercerosOrganismos in ParserXml.
 */
using System.Collections.Generic;
using Privenex.Util.Log;

namespace Privenex.MOA.ParseXml
{
  public class TercerosOrganismos
    {
      public string cuitDsp = null;
        public string cuitImEx = null;
        public string descDsp = null;
        public string descImEx = null;
        public string idDecla = null;
        public string codEstado = null;
        public string descEstado = null;
        public string objAnulacion = null;
        public string fOficializacion = null;
        public string fvencimiento = null;
        public string DeclaRectif = null;
        public string FechaRectif = null;
        /// <summary>
        /// Created here so the parser can Add without a null check; stays empty when no bloqueo is
        /// found.
        /// </summary>
        public List<Bloqueo> listBloqueos = new List<Bloqueo>();
    }
}
