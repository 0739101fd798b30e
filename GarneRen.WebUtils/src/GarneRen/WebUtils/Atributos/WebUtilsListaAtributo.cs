/*
 * Attribute holding per-member settings for a list display: identifier flags, visibility,
 * alignment, totals and data type. Its constructor supplies the defaults.
 */
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.General.Entidades.Enums.WebUtils;

using System;

namespace GarneRen.WebUtils.Atributos
{
    public class WebUtilsListaAtributo : Attribute
    {
        public Boolean EsIdentificador { get; set; }
        public Boolean MostrarEnLista { get; set; }
        public WebUtilsAlineacionEnum Alineacion { get; set; }
        public Boolean Totalizar { get; set; }
        public WebUtilsTipoDatosListaEnum TipoDato { get; set; }
        public Boolean NombreIdentificador { get; set; }

        /// <summary>
        /// Only three defaults are set: shown in the list, left-aligned and text. EsIdentificador,
        /// Totalizar and NombreIdentificador stay false.
        /// </summary>
        public WebUtilsListaAtributo()
        {
            MostrarEnLista = true;
            Alineacion = WebUtilsAlineacionEnum.Izquierda;
            TipoDato = WebUtilsTipoDatosListaEnum.Texto;
        }
    }
}
