/*
 * Tabla, FlagDefaultValue and FlagsGrupo start null and CountPendientes starts at 0; subclasses
 * such as SoporteMOA assign FlagsGrupo in their constructors.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;

namespace Privenex.Despachos.Modelo.Model.Soporte{
    public class BaseTablaSoporte : ITablaSoporte
    {
        public BaseTablaSoporte()
        {
        }
        public string Tabla { get ; set ; }
        public IDictionary<string, object> FlagDefaultValue { get; set; }
        public int CountPendientes { get; set; }
        public IPseudoEnum FlagsGrupo { get; set; }
    }
}
