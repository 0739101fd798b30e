/*
 * Holds two GeneroEnum values, one for the Singular form and one for the Plural.
 */
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.General
{
    public class ConfiguracionGenero
    {
        public GeneroEnum Singular { get; set; }
        public GeneroEnum Plural { get; set; }
    }
}
