/*
 * Groups the settings for one circular button: tooltip, icon, inactive and active hex colours, and
 * the handler called on click.
 */
using System;
using GarneRen.FontAwesome;
using GarneRen.General.Controles;

namespace GarneRen.General.Entidades
{
    public class ParametrosBoton
    {
        public String ToolTip { get; set; }
        public IconType Icono { get; set; }
        public string ColorHexadecimalInactivo { get; set; }
        public string ColorHexadecimalActivo { get; set; }
        public ctrlBotonCirculo.FuncionClickBoton FuncionClick { get; set; }
    }
}
