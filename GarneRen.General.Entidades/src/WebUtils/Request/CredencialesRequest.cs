/*
 * Carries a user name and password pair as plain strings for a credentials request.
 */
using System;

namespace GarneRen.General.Entidades.WebUtils.Request
{
    public class CredencialesRequest
    {
        public String Usuario { get; set; }
        public String Contraseña { get; set; }
    }
}
