using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Soporte
{
    using Privenex.Despachos.Modelo.Enums;


    public class SoporteDespacho : BaseTablaSoporte
    {
        /// <summary>
        /// These members hide the base members. Code that reads the object as BaseTablaSoporte or
        /// ITablaSoporte sees the base values, not these.
        /// </summary>
        public new string Tabla { get; set; }
        public new IDictionary<string, object> FlagDefaultValue { get; set; }
        public new int CountPendientes { get; set; }
        public new IPseudoEnum FlagsGrupo { get; set; }

        public SoporteDespacho()
        {
            // This sets the hiding property declared here, so the base FlagsGrupo is not assigned
            // by this constructor.
            FlagsGrupo = new FlagsDespachoEnum();
        }
    }
}
