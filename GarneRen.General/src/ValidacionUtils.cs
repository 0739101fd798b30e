/*
 * Returns false at the first null, empty or whitespace-only item in the list, and true otherwise;
 * an empty list gives true.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General
{
    public static class ValidacionUtils
    {
        
        public static bool TienenValor(List<string> Valores)
        {
            foreach(var item in Valores)
            {
                if(item == null || item.Trim() == "")
                {
                    return false;
                }
            }
            return true;
        }

    }
}
