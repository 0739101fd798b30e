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
        /// These members hide the base members and store their values in them, so code that reads
        /// the object as BaseTablaSoporte or ITablaSoporte sees the same values.
        /// </summary>
        public new string Tabla { get { return base.Tabla; } set { base.Tabla = value; } }
        public new IDictionary<string, object> FlagDefaultValue { get { return base.FlagDefaultValue; } set { base.FlagDefaultValue = value; } }
        public new int CountPendientes { get { return base.CountPendientes; } set { base.CountPendientes = value; } }
        public new IPseudoEnum FlagsGrupo { get { return base.FlagsGrupo; } set { base.FlagsGrupo = value; } }

        public SoporteDespacho()
        {
            // This sets the hiding property declared here, which assigns the base FlagsGrupo.
            FlagsGrupo = new FlagsDespachoEnum();
        }
    }
}
