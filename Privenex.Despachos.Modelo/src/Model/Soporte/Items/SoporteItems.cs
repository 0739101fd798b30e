using System.Collections.Generic;
using GarneRen.General.Entidades.Enumeraciones;
using Privenex.Despachos.Modelo.Enums;

namespace Privenex.Despachos.Modelo.Model.Soporte.Items
{
    public class SoporteItem : BaseTablaSoporte
    {
        /// <summary>
        /// These members hide the base members and store their values in them, so reads through
        /// BaseTablaSoporte or ITablaSoporte see the same values.
        /// </summary>
        public new string Tabla { get { return base.Tabla; } set { base.Tabla = value; } }
        public new IDictionary<string, object> FlagDefaultValue { get { return base.FlagDefaultValue; } set { base.FlagDefaultValue = value; } }
        public new int CountPendientes { get { return base.CountPendientes; } set { base.CountPendientes = value; } }
        public new IPseudoEnum FlagsGrupo { get { return base.FlagsGrupo; } set { base.FlagsGrupo = value; } }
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
