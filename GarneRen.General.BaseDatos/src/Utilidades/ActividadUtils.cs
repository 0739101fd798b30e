/*
 * Creates the activity and activity-type tables in the principal database the first time
 * Inicializar runs with a non-blank connection string.
 */
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.General.Sesion;
using Dapper;
using System;
using System.Data.SqlClient;

namespace GarneRen.General.BaseDatos.Utilidades
{
    public static class ActividadUtils
    {
        public static DateTime? FechaInicializacion { get; set; }

        public static void Inicializar()
        {
            if (FechaInicializacion == null)
            {
                if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
                {
                    SqlUtils.CrearTabla(new WebUtilsActividad(), SesionUtilidades.ConnectionStringPrincipal);
                    SqlUtils.CrearTabla(new WebUtilsTipoActividad(), SesionUtilidades.ConnectionStringPrincipal);
                    // The timestamp is set only after both tables are created. A blank connection
                    // string or a thrown error leaves it null, so the next call tries again; once
                    // it is set, later calls do nothing.
                    FechaInicializacion = DateTime.Now;
                }
            }
        }
    }
}
