/*
 * Pairs a property name string with an int WebUtilsListaID under its own key ID; no property
 * carries list column settings, and only ID has Sql flags.
 */
namespace GarneRen.General.Entidades.WebUtils.Lista {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsListaColumna {

        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public int WebUtilsListaID { get; set; }
        public String NombrePropiedad { get; set; }
    }
}
