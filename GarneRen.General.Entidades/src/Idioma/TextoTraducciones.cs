/*
 * Pairs a source text with its translations, one Traduccion per language; the list starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Idioma
{
    public class TextoTraducciones
    {
        public string Texto { get; set; }
        public List<Traduccion> Traducciones { get; set; }

        public TextoTraducciones()
        {
            Traducciones = new List<Traduccion>();
        }
    }
}
