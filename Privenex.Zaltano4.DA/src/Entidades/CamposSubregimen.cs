/*
 * Maps field names to hide flags for one subregime.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class CamposSubregimen
    {
        public string Subregimen { get; set; }
        public Dictionary<string, bool> Campos { get; set; }

        /// <summary>
        /// Names absent from Campos count as shown (false). A null Campos throws, and so does a
        /// null nombreCampo.
        /// </summary>
        public bool CampoSeDebeEsconder(string nombreCampo)
        {
            if (!Campos.TryGetValue(nombreCampo, out bool campo))
                campo = false;
            return campo;
        }
    }
}
