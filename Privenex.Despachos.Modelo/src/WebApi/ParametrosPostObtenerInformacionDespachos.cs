/*
 * Carries despacho numbers and a Token; the class does not create NrosDespachos, so it starts
 * null.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.WebApi
{
    public class ParametrosPostObtenerInformacionDespachos
    {
        public List<string> NrosDespachos { get; set; }
        public string Token { get; set; }
    }
}
