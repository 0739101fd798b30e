using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;
using Privenex.Despachos.Modelo.Enums;

namespace Privenex.Despachos.Modelo.Model.Soporte.Items
{
    public class SoporteItem : BaseTablaSoporte
    {
        /// <summary>
        /// These members hide the base members. Reads through BaseTablaSoporte or ITablaSoporte
        /// return the base values instead.
        /// </summary>
        public new string Tabla { get; set; }
        public new IDictionary<string, object> FlagDefaultValue { get; set; }
        public new int CountPendientes { get; set; }
        public new IPseudoEnum FlagsGrupo { get; set; }
        /// <summary>
        /// Not set by the constructor, so it is null until assigned.
        /// </summary>
        public List<string> FlagsTabla { get; set; }

        public SoporteItem()
        {
            FlagsGrupo = new FlagsItemsEnum();
        }
    }

    /// <summary>
    /// These are public fields, not properties, so property-based binders and serializers may skip
    /// them. All start as null.
    /// </summary>
    public class SoporteTablasContainer
    {
        public List<List<ITablaSoporte>> ListaListasTablas;
        public List<ITablaSoporte> ListaTablas;
        public dynamic DynamicContainer;
    }
}
