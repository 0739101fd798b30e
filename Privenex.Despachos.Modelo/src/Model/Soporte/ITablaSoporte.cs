/*
 * Requires a read-write table name, default flag values keyed by string, a pending count and an
 * IPseudoEnum flag group.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;

namespace Privenex.Despachos.Modelo.Model.Soporte
{
    public interface ITablaSoporte
    {
        string Tabla { get; set; }
        IDictionary<string, object> FlagDefaultValue { get; set; }
        int CountPendientes { get; set; }
        IPseudoEnum FlagsGrupo { get; set; }
    }
}
