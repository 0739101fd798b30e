/*
 * Compares two dotted version strings with System.Version and reports whether the new one is
 * strictly higher.
 */
using System;

namespace GarneRen.General
{
    public static class VersionUtils
    {

        public static bool NuevaVersionEsMayor(string VersionActual, string NuevaVersion)
        {
            // A blank current version always yields true, even when the new one is blank too.
            // Otherwise a blank new version yields false. For example, "1.2" against "1.10"
            // compares 2 with 10 and returns true. Malformed strings throw from the Version
            // constructor.
            if(VersionActual == null || VersionActual.Trim() == "")
            {
                return true;
            }

            if (NuevaVersion != null && NuevaVersion.Trim() != "")
            {
                var verionActual = new Version(VersionActual);
                var nuevaVersion = new Version(NuevaVersion);

                int ComparacionVersiones = verionActual.CompareTo(nuevaVersion);
                if (ComparacionVersiones < 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

    }
}
