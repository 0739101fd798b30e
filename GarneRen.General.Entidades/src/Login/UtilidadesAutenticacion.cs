/*
 * Carries a date, a user name and a password, all as plain strings, with no logic.
 */
using GarneRen.General.Entidades.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAutenticacion
    {
        public string Fecha { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
    }
}
