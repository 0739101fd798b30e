/*
 * Checks local usernames and passwords against a user table reached through ConnectionStringLogin,
 * and can create that table. Both methods go ahead only when ConnectionStringPrincipal is
 * non-blank, while their SQL runs on the login connection.
 */
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebUtils.Login;
using GarneRen.General.Sesion;
using Dapper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace GarneRen.General.BaseDatos.Utilidades
{
    public static class LoginLocalUtils
    {
        public static void Inicializar()
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                SqlUtils.CrearTabla(new WebUtilsUsuarioLoginLocal(), SesionUtilidades.ConnectionStringLogin);
            }
        }

        public static WebUtilsUsuarioLoginLocal Login(string Usuario, string Password)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringLogin))
                {
                    // The stored Usuario is trimmed and upper-cased, but the parameter is passed
                    // as given. A stored ' ana ' therefore matches only 'ANA', so callers must
                    // normalise the name first.
                    WebUtilsUsuarioLoginLocal usuario = conn.Query<WebUtilsUsuarioLoginLocal>("Select * from WebUtilsUsuarioLoginLocal where ltrim(rtrim(upper(Usuario))) = @Usuario", new { Usuario }).FirstOrDefault();
                    if (usuario != null)
                    {
                        // The password is verified by SeguridadUtils against the stored hash and
                        // salt of the first matching row.
                        bool login = SeguridadUtils.ValidarContraseñaSegura(Password, usuario.Password, usuario.Password_Salt);
                        if (login)
                        {
                            return usuario;
                        }
                    }
                }
            }

            // A blank principal connection string, an unknown user and a wrong password all return
            // null, so callers cannot tell them apart.
            return null;
        }
    }
}
