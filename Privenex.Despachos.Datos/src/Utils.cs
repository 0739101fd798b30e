/*
 * Turns placeholder filter inputs into null.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Datos
{
    public static class Utils
    {        
        public static List<string> RevisarLista(List<string> Lista)
        { 
            if (Lista != null)
            {
                // A list holding one blank entry, such as [" "], becomes null. An empty list, or a
                // list with several entries, is returned unchanged.
                if (Lista.Count == 1 && Lista.FirstOrDefault().Trim() == "")
                {
                    Lista = null;
                }
            }
            return Lista;
        }

        public static string RevisarFecha(string Fecha)
        {
            if (Fecha == null)
            {
                return null;
            }

            // The comparison is trimmed and ignores case, so " hasta " gives null. Any other text
            // is returned unchanged and untrimmed.
            if(Fecha.Trim().ToUpper() == "DESDE" || Fecha.Trim().ToUpper() == "HASTA")
            {
                return null;
            }

            return Fecha;
        }
    }
}
