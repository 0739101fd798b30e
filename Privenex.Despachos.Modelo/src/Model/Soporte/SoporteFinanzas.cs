using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Soporte
{
    using Privenex.Despachos.Modelo.Enums;


    public class SoporteFinanzas : BaseTablaSoporte
    {
        public SoporteFinanzas()
        {
            // FlagsGrupo, Tabla, FlagDefaultValue and CountPendientes are the base members, so reads
            // through BaseTablaSoporte or ITablaSoporte see them.
            FlagsGrupo = new FlagsFinanzasEnum();
        }
    }
}
