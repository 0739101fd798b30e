/*
 * Sets the inherited FlagsGrupo to a new FlagsMoaEnum on construction; the other base members keep
 * their defaults.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Soporte
{
    using Privenex.Despachos.Modelo.Enums;


    public class SoporteMOA : BaseTablaSoporte
    {
        public SoporteMOA()
        {
            FlagsGrupo = new FlagsMoaEnum();
        }
    }
}
