/*
 * Username and password pair with no behaviour; both are plain strings and nothing here validates
 * them.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.LoginLocal
{
    public class UtilidadesLoginLocal
    {
        public string Usuario { get; set; }

        public string Password { get; set; }
    }
}
