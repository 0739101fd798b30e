/*
 * One translated string together with the language it belongs to.
 */
using GarneRen.General.Entidades.Enums;
using System;

namespace GarneRen.General.Entidades.Idioma
{
    public class Traduccion
    {
        public String Traducido { get; set; }
        public IdiomaEnum Idioma { get; set; }
    }
}
