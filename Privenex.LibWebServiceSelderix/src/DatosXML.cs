/*
 * Carries an XML document's text, its creation time and its kind.
 */
using System;

namespace Privenex.LibWebServiceSelderix
{
    public class DatosXML
    {
        public String Contenido { get; set; }
        public DateTime FechaAlta { get; set; }
        public TipoXML Tipo { get; set; }
    }
}
