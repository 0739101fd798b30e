/*
 * Removes surrounding spaces and every hyphen, underscore, dot and comma from a CUIT; null is
 * returned unchanged.
 */
using System;

namespace GarneRen.General
{
    public class FormatoUtils
    {
        public static string FormatearCUIT(string CUIT)
        {
            if(CUIT != null)
            {
                CUIT = CUIT.Trim().Replace("-", "").Replace("_","").Replace(".", "").Replace(",", "");
            }
            return CUIT;
        }
    }
}
