/*
 * Describes one counted entry of a report: a quantity, a name, an optional type, and the user and
 * CUIT scope it belongs to. ObtenerNombre picks the label to show. It prefers a user name when the
 * type marks Nombre as a user id, then the type's own name, then the raw Nombre. The day, month
 * and year element classes convert into this type through ToElemento, which leaves Tipo unset.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Enums.WebUtils;

using System.Collections.Generic;

namespace GarneRen.General.Entidades.WebUtils.Reportes
{
    public class WebUtilsElementoReporte
    {
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int Cantidad { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// ToElemento does not set this, and ObtenerNombre only looks past the raw Nombre once it
        /// is assigned.
        /// </summary>
        public WebUtilsTipoElementoReporte Tipo { get; set; }

        public int? WebUtilsTipoElementoReporteID { get; set; }

        public int WebUtilsReporteID { get; set; }

        public int? UserId { get; set; }
        public string CuitOrganizacion { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public int? CantidadCompletar { get; set; }

        /// <summary>
        /// Example: a Tipo with WebUtilsTipoDatoID 1, Nombre "7" and Usuarios holding user 7
        /// returns that user's UserName. If no user 7 is listed, or Usuarios is null, it returns
        /// Tipo.Nombre rather than "7".
        /// </summary>
        public string ObtenerNombre(List<UtilidadesUsuario> Usuarios = null)
        {
            if (Tipo != null)
            {
                if (Tipo.WebUtilsTipoDatoID == 1)
                {
                    //obtengo el nombre del usuario
                    int wkUserId;
                    // The nested if has no braces, so the parse and search run only when Usuarios
                    // is non-null. A Nombre that is null or not an integer falls through to
                    // Tipo.Nombre.
                    if (Usuarios != null)
                    if (int.TryParse(Nombre, out wkUserId))
                    {
                        foreach (var u in Usuarios)
                        {
                            if (u.UserId == wkUserId)
                            {
                                return u.UserName;
                            }
                        }
                    }
                }
                return Tipo.Nombre;
            }
            else
            {
                return Nombre;
            }
        }
    }
}
