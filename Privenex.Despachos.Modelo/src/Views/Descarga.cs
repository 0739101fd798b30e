/*
 * Four-property data holder with no logic; a new instance starts with Existe false and every
 * string null.
 */
using System;

namespace Privenex.Despachos.Modelo.Views
{
    public class Descarga
    {
        public bool Existe { get; set; }

        public string Ruta { get; set; }

        public String ArchivoBase64 { get; set; }

        public String LinkDescarga { get; set; }
    }
}
