/*
 * Works with CUIL numbers held as eleven-character strings. ValidarCUIL removes hyphens, checks
 * the length and the prefix, and can call CalcularDigitoCUIL to compare the computed check digit
 * with the last character. ObtenerDNI returns the digits that sit between the two-digit prefix and
 * the check digit.
 */
using System;

namespace GarneRen.General
{
    public static class PersonaUtils
    {
        public static int CalcularDigitoCUIL(string CUIL)
        {
            // The first ten characters are weighted and summed, then reduced mod 11; e.g.
            // "2012345678x" gives 10+0+3+4+21+24+25+24+21+16 = 148, 148 % 11 = 5, so the digit is
            // 11 − 5 = 6.
            int[] Multiplicador = new int[] { 5, 4, 3, 2, 7, 6, 5, 4, 3, 2 };
            char[] CUILNumeros = CUIL.ToCharArray();
            int Total = 0;
            for (int i = 0; i < Multiplicador.Length; i++)
            {
                // Each of the first ten characters must be a digit or int.Parse throws, and a
                // string shorter than ten characters throws on indexing.
                Total += int.Parse(CUILNumeros[i].ToString()) * Multiplicador[i];
            }
            int Modulo = Total % 11;
            int DigitoVerificador = 0;
            switch (Modulo)
            {
                case 0:
                    DigitoVerificador = 0;
                    break;
                // A remainder of 1 would give 11 − 1 = 10, which is not a single digit, so it maps
                // to 9.
                case 1:
                    DigitoVerificador = 9;
                    break;
                default:
                    DigitoVerificador = 11 - (Modulo);
                    break;
            }
            return DigitoVerificador;
        }

        public static bool ValidarCUIL(string CUIL, bool ValidarDigitoVerificadorCUIL = true)
        {
            if (CUIL == null || CUIL.Trim() == "")
            {
                return false;
            }
            // Hyphens are removed before the length check, so "20-12345678-6" counts as eleven
            // characters.
            CUIL = CUIL.Replace("-", string.Empty);
            if (CUIL.Length != 11)
            {
                return false;
            }
            if (!CUIL.StartsWith("20") && !CUIL.StartsWith("27") && !CUIL.StartsWith("24") && !CUIL.StartsWith("23"))
            {
                return false;
            }
            if (ValidarDigitoVerificadorCUIL)
            {
                int DigitoVerificador = CalcularDigitoCUIL(CUIL);
                // The eleventh character is the stored check digit that is compared with the
                // computed one.
                int DigitoVerificadorCUIL = int.Parse(CUIL.Substring(10));
                return (DigitoVerificador == DigitoVerificadorCUIL);
            }
            return true;
        }

        public static string ObtenerDNI(string CUIL)
        {
            // The first two characters and the last one are skipped, so "20123456786" yields
            // "12345678".
            char[] CUILNumeros = CUIL.ToCharArray();
            string DNI = "";
            int Posicion = 0;
            int Contador = 1;
            foreach (char n in CUILNumeros)
            {
                if (Posicion < 2)
                {
                    Posicion++;
                }
                else
                {
                    if (Contador < CUIL.Length)
                    {
                        DNI += n.ToString();
                    }
                }
                Contador++;
            }
            return DNI;
        }
    }
}
