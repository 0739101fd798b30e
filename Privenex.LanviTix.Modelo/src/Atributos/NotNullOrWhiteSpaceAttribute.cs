/*
 * Rejects null, empty, whitespace-only or non-string values by overriding the SimTxt base check.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.LanviTix.Modelo.Atributos
{
    public class NotNullOrWhiteSpaceAttribute : SimTxtCustomValidationAttribute
    {
        public override bool IsValid(object value)
        {
            // A non-string value such as 5 becomes null through as, so it fails too.
            if (value == null || string.IsNullOrWhiteSpace(value as string))
            {
                return false;
            }

            return true;
        }
    }
}
