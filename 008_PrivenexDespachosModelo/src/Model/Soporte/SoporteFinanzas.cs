using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Soporte
{
    using Privenex.Despachos.Modelo.Enums;


    public class SoporteFinanzas : BaseTablaSoporte
    {
        /// <summary>
        /// These members hide the base members. Reads through BaseTablaSoporte or ITablaSoporte
        /// return the base values instead.
        /// </summary>
        public new string Tabla { get; set; }
        public new IDictionary<string, object> FlagDefaultValue { get; set; }
        public new int CountPendientes { get; set; }
        public new IPseudoEnum FlagsGrupo { get; set; }

        public SoporteFinanzas()
        {
            // This sets this class's own FlagsGrupo; the base property is untouched.
            FlagsGrupo = new FlagsFinanzasEnum();
        }
    }
}
