/*
 * Keeps the list tables in the principal database ready and reads and writes them through Dapper.
 * Inicializar creates three tables and seeds the search-origin names, and it runs again at most
 * every 30 minutes, tracked by the shared FechaInicializacion. Each query method first checks for
 * a non-blank connection string and calls Inicializar. Lists are always looked up by their Nombre
 * column. RegistrarBusqueda creates a list row the first time a name is seen, before it stores the
 * search.
 */
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebUtils.Lista;
using GarneRen.General.Sesion;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace GarneRen.General.BaseDatos.Utilidades
{
    public static class ListaUtils
    {
        public static DateTime? FechaInicializacion { get; set; }

        public static void Inicializar()
        {
            // Runs when never run or when more than 30 minutes have passed. For example, if it was
            // set at 10:00, a call at 10:20 skips and a call at 10:31 calls CrearTabla and reseeds
            // again.
            if (FechaInicializacion == null || (DateTime.Now - FechaInicializacion.Value).TotalMinutes > 30)
            {
                if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
                {
                    SqlUtils.CrearTabla(new WebUtilsLista(), SesionUtilidades.ConnectionStringPrincipal);
                    SqlUtils.CrearTabla(new WebUtilsListaBusqueda(), SesionUtilidades.ConnectionStringPrincipal);
                    SqlUtils.CrearTabla(new WebUtilsListaOrigenBusqueda(), SesionUtilidades.ConnectionStringPrincipal);

                    using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                    {
                        // Running this again every 30 minutes adds no duplicates, because
                        // AgregarOrigenBusqueda skips names that already exist.
                        AgregarOrigenBusqueda("Web");
                        AgregarOrigenBusqueda("Windows");
                        AgregarOrigenBusqueda("Mac");
                        AgregarOrigenBusqueda("Android");
                        AgregarOrigenBusqueda("IOS");
                        AgregarOrigenBusqueda("Excel Web");
                        AgregarOrigenBusqueda("Excel Windows");
                        AgregarOrigenBusqueda("Excel Mac");
                        AgregarOrigenBusqueda("Excel Android");
                        AgregarOrigenBusqueda("Excel IOS");
                    }

                    FechaInicializacion = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Inserts the name only when a count query finds no row with that Nombre. It needs the
        /// origin table to exist, which Inicializar provides.
        /// </summary>
        public static void AgregarOrigenBusqueda(string Nombre)
        {
            using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
            {
                int cantidad = 0;
                cantidad = conn.Query<int>("Select count(*) from WebUtilsListaOrigenBusqueda where Nombre = @Nombre", new { Nombre }).FirstOrDefault();
                if (cantidad == 0)
                {
                    conn.Query("insert into WebUtilsListaOrigenBusqueda(Nombre)values(@Nombre)", new { Nombre });
                }
            }
        }

        /// <summary>
        /// Returns the templates of the named list that belong to UserId or are marked
        /// Predeterminada. It returns an empty list when the list name is unknown or the connection
        /// string is blank.
        /// </summary>
        public static List<WebUtilsListaPlantilla> ObtenerPlantillas(string NombreLista, int? UserId)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                List<WebUtilsListaPlantilla> resultado = new List<WebUtilsListaPlantilla>();
                using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    WebUtilsLista lista = conn.Query<WebUtilsLista>("Select * from WebUtilsLista where Nombre = @NombreLista", new { NombreLista = NombreLista }).FirstOrDefault();
                    if (lista != null)
                    {
                        // A null UserId makes the equality unknown under SQL null comparison, so
                        // only Predeterminada templates are returned.
                        resultado = conn.Query<WebUtilsListaPlantilla>("Select * from WebUtilsListaPlantilla where ListaID = @ListaID and (UserId = @UserId or Predeterminada = 1)", new { ListaID = lista.ID, UserId }).ToList();
                    }
                }
                return resultado;
            }
            else
            {
                return new List<WebUtilsListaPlantilla>();
            }
        }

        /// <summary>
        /// Makes sure a list row exists for Busqueda.NombreLista, then inserts the search itself. A
        /// blank connection string does nothing.
        /// </summary>
        public static void RegistrarBusqueda(WebUtilsListaBusqueda Busqueda)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    WebUtilsLista lista = conn.Query<WebUtilsLista>("Select * from WebUtilsLista where Nombre = @NombreLista", new { NombreLista = Busqueda.NombreLista }).FirstOrDefault();
                    if (lista == null)
                    {
                        lista = new WebUtilsLista();
                        lista.Nombre = Busqueda.NombreLista;
                        // The prefix check is case-sensitive. For example, 'WebUtilsLista' sets
                        // Soporte, but 'webutilslista' does not.
                        if (lista.Nombre.StartsWith("WebUtils"))
                        {
                            lista.Soporte = true;
                        }
                        SqlUtils.Insertar(lista, SesionUtilidades.ConnectionStringPrincipal);
                    }
                }
                // Runs after the lookup connection is disposed; Insertar uses the connection
                // string on its own.
                SqlUtils.Insertar(Busqueda, SesionUtilidades.ConnectionStringPrincipal);
            }
        }

        /// <summary>
        /// The ID argument is matched against Nombre. The method returns null when no list has that
        /// name or the connection string is blank.
        /// </summary>
        public static WebUtilsLista ObtenerLista(string ID)
        {
            if (SesionUtilidades.ConnectionStringPrincipal != null && SesionUtilidades.ConnectionStringPrincipal.Trim() != "")
            {
                Inicializar();
                using (IDbConnection conn = new SqlConnection(SesionUtilidades.ConnectionStringPrincipal))
                {
                    return conn.Query<WebUtilsLista>("Select * from WebUtilsLista where Nombre = @NombreLista", new { NombreLista = ID }).FirstOrDefault();
                }
            }
            else
            {
                return null;
            }
        }
    }
}
