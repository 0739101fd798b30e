/*
 * Base attribute whose virtual IsValid accepts any value; it is not a ValidationAttribute, so it
 * runs only when code calls it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.LanviTix.Modelo.Atributos
{
    public class SimTxtCustomValidationAttribute : Attribute
    {
        public virtual bool IsValid(object value)
        {
            return true;
        }
    }
}
