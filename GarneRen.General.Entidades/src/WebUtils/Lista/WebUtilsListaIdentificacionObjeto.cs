/*
 * Carries a list of string IDs, which stays null until a caller assigns it, since no initializer
 * runs.
 */
namespace GarneRen.General.Entidades.WebUtils.Lista {
    using System;
    using System.Collections.Generic;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsListaIdentificacionObjeto {

        public List<String> IDs { get; set; }
    }
}
