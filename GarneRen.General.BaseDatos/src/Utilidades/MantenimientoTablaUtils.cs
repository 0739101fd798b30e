/*
 * Deletes old rows from the tables listed in a maintenance table. Inicializar creates that table
 * once per process, and Obtener reads all its rows. EliminarRegistrosTablasMantenimiento goes
 * through those rows: for each one it ensures the target table has a creation-date column, deletes
 * rows older than the configured number of days, and saves the time of the purge. An error on one
 * table is logged, and the loop goes on to the next.
 */
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils.Mantenimiento;
using GarneRen.General.Sesion;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace GarneRen.General.BaseDatos.Utilidades
{
    public static class MantenimientoTablaUtils
    {
        public static DateTime? FechaInicializacion { get; set; }

        public static void Inicializar()
        {
            if (FechaInicializacion == null)
            {
                if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
                {
                    SqlUtils.CrearTabla(new WebUtilsMantenimientoTabla(), SesionUtilidades.ConnectionStringPrincipal);
                    FechaInicializacion = DateTime.Now;
                }
            }
        }

        public static List<WebUtilsMantenimientoTabla> Obtener()
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return conn.Query<WebUtilsMantenimientoTabla>("Select * from WebUtilsMantenimientoTabla").ToList();
                }
            }
            else
                return new List<WebUtilsMantenimientoTabla>();

        }


        public static void EliminarRegistrosTablasMantenimiento()
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                var tablas = Obtener();
                foreach (var tabla in tablas)
                {
                    try
                    {
                        // Rows with a null CantidadDiasGuardar are skipped; they are neither
                        // purged nor stamped.
                        if (tabla.CantidadDiasGuardar != null)
                        {
                            // The column must exist before the delete below refers to it.
                            SqlUtils.CrearColumnaWebUtilsFechaCreacionRegistro(tabla.Nombre, SesionUtilidades.ConnectionStringPrincipal);

                            using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                            {                                
                                var query = "delete from " + tabla.Nombre + " where ";
                                // With EliminarSinFechaCreacion set and 30 days, rows with no
                                // creation date are deleted, as well as rows more than 30 days
                                // old. Otherwise only dated rows more than 30 days old are
                                // deleted.
                                if (tabla.EliminarSinFechaCreacion)
                                {
                                    query += " WebUtils_FechaCreacionRegistro is null or ";
                                }
                                else
                                {
                                    query += "WebUtils_FechaCreacionRegistro is not null and ";
                                }
                                // datediff(day, ...) counts calendar-day boundaries crossed, so
                                // the time of day does not matter. A row dated 31 days ago
                                // qualifies against 30.
                                query += " datediff(day,WebUtils_FechaCreacionRegistro,getdate()) > @CantidadDias ";
                                conn.Query(query, new { CantidadDias = tabla.CantidadDiasGuardar });
                            }

                            // Stamped and saved only after the delete succeeds; an exception skips
                            // to the catch and leaves the previous date.
                            tabla.FechaUltimaEliminacionRegistros = DateTime.Now;
                            SqlUtils.Modificar(tabla, SesionUtilidades.ConnectionStringPrincipal);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged without other context, and the loop goes on to
                        // the next table.
                        LogsUtils.Loguear(null, TipoLogEnum.Error, null, null, null, null, ex);
                    }
                }
            }
        }
    }
}
