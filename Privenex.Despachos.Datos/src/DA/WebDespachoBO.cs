/*
 * Searches despatch records through two stored procedures that take the same WebSearch filters:
 * one returns the matching count, the other one page of rows. loadWebDespacho maps each page row.
 * Both methods rely on DaoBase for the command, the connection, error recording and cleanup.
 * Errors go to setError and become a default result rather than an exception. The finally block
 * closes the connection, command and reader, then calls checkOK on every path.
 */
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Views;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Privenex.Persistence.Connection;


namespace Privenex.Despachos.Datos.DA
{
    public class WebDespachoBO : DaoBase
    {
        /// <summary>
        /// Returns the number of matches, read from the Cantidad column of the first row. No row, a
        /// NULL Cantidad or any exception all give 0, so a 0 does not prove there are no matches.
        /// </summary>
        public int getDespachoWebCantidad(WebSearch webSearch)
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            #region Try
            try
            {
                // The command comes from DaoBase, which also holds the connection that
                // closeConnection releases in the finally block.
                command = base.getSqlCommandSP("sp_DespachosWebCantidadRegistros");
                command.Parameters.AddWithValue("@IdUsuario", webSearch.IdUsuario);
                command.Parameters.AddWithValue("@IdDespachante", webSearch.IdDespachante);
                command.Parameters.AddWithValue("@IdImpoExpo", webSearch.IdImpoExpo);
                command.Parameters.AddWithValue("@FechaRecepcionDesde", webSearch.FechaRecepcionDesde);
                command.Parameters.AddWithValue("@FechaRecepcionHasta", webSearch.FechaRecepcionHasta);
                command.Parameters.AddWithValue("@FechaWsDokDesde", webSearch.FechaWsDokDesde);
                command.Parameters.AddWithValue("@FechaWsDokHasta", webSearch.FechaWsDokHasta);
                command.Parameters.AddWithValue("@Aduana", webSearch.Aduana);
                command.Parameters.AddWithValue("@Anio", webSearch.Anio);
                command.Parameters.AddWithValue("@GeneradorId ", webSearch.GeneradorId);
                command.Parameters.AddWithValue("@NumeroDespacho", webSearch.NumeroDespacho);
                command.Parameters.AddWithValue("@Estado", webSearch.Estado);
                // @Despachante receives the same IdDespachante value as @IdDespachante.
                command.Parameters.AddWithValue("@Despachante", webSearch.IdDespachante);
                command.Parameters.AddWithValue("@Ticket", webSearch.NroTicket);
                command.Parameters.AddWithValue("@Sigea", webSearch.Sigea);
                command.Parameters.AddWithValue("@NroFactura", webSearch.NroFactura);
                command.Parameters.AddWithValue("@DocumentoAdicional", webSearch.DocumentoAdicional);

                dr = command.ExecuteReader();

                if (dr.Read())
                {
                    // Convert.ToInt32 throws on DBNull, and the catch below turns that into 0.
                    return Convert.ToInt32(dr["Cantidad"]);
                }
                else
                {
                    return 0;
                }
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                // The error and the DaoBase _message are recorded by setError, and the method
                // returns 0.
                this.setError(ex, _message);
                return 0;
            }
            #endregion
            #region finally
            finally
            {
                // Runs after the returns in both the try and the catch, so cleanup happens on
                // success and on failure.
                this.closeConnection();
                this.closeCmd(command);
                this.closeDataReader(dr);
                this.checkOK();
            }
            #endregion
        }
        /// <summary>
        /// Returns one page of records, using the same filters as getDespachoWebCantidad plus a
        /// page number and size. The count and the page therefore agree only while both calls get
        /// the same WebSearch values.
        /// </summary>
        public List<WebDespacho> getDespachoWebPage(WebSearch webSearch)
        {
            SqlDataReader dr = null;
            SqlCommand command = null;
            // Created before the try so the catch can return it: on error, the caller gets the
            // rows read so far, possibly none.
            List<WebDespacho> webDespachosList = new List<WebDespacho>();

            #region Try
            try
            {
                command = base.getSqlCommandSP("sp_DespachosWebLoadPage");
                // Page number and size are passed unchanged, and the procedure decides how they
                // map to rows.
                command.Parameters.AddWithValue("@NUM_PAGINA", webSearch.NUM_PAGINA);
                command.Parameters.AddWithValue("@TAM_PAGINA", webSearch.TAM_PAGINA);
                command.Parameters.AddWithValue("@IdUsuario", webSearch.IdUsuario);
                command.Parameters.AddWithValue("@IdDespachante", webSearch.IdDespachante);
                command.Parameters.AddWithValue("@IdImpoExpo", webSearch.IdImpoExpo);
                command.Parameters.AddWithValue("@FechaRecepcionDesde", webSearch.FechaRecepcionDesde);
                command.Parameters.AddWithValue("@FechaRecepcionHasta", webSearch.FechaRecepcionHasta);
                command.Parameters.AddWithValue("@FechaWsDokDesde", webSearch.FechaWsDokDesde);
                command.Parameters.AddWithValue("@FechaWsDokHasta", webSearch.FechaWsDokHasta);
                command.Parameters.AddWithValue("@Aduana", webSearch.Aduana);
                command.Parameters.AddWithValue("@Anio", webSearch.Anio);
                command.Parameters.AddWithValue("@GeneradorId ", webSearch.GeneradorId);
                command.Parameters.AddWithValue("@NumeroDespacho", webSearch.NumeroDespacho);
                command.Parameters.AddWithValue("@Estado", webSearch.Estado);
                command.Parameters.AddWithValue("@Despachante", webSearch.IdDespachante);
                command.Parameters.AddWithValue("@Ticket", webSearch.NroTicket);
                command.Parameters.AddWithValue("@Sigea", webSearch.Sigea);
                command.Parameters.AddWithValue("@NroFactura", webSearch.NroFactura);
                command.Parameters.AddWithValue("@DocumentoAdicional", webSearch.DocumentoAdicional);

                dr = command.ExecuteReader();

                // Each row is mapped and added as it is read, so rows arrive in the order the
                // procedure returns them.
                while (dr.Read()) // Si tiene datos...
                {
                    WebDespacho webDespacho = loadWebDespacho(dr);
                    webDespachosList.Add(webDespacho);
                }

                return webDespachosList;
            }
            #endregion
            #region Catch
            catch (Exception ex)
            {
                this.setError(ex, _message);
                // Any rows added before the exception are kept in the returned list.
                return webDespachosList;
            }
            #endregion
            #region finally
            finally
            {
                this.closeConnection();
                this.closeCmd(command);
                this.closeDataReader(dr);
                this.checkOK();
            }
            #endregion
        }

        /// <summary>
        /// Maps the current reader row to a new WebDespacho. Every column read here must exist in
        /// the result set, since reading a missing column name throws. A NULL column leaves its
        /// property at the default value.
        /// </summary>
        public WebDespacho loadWebDespacho(SqlDataReader dr)
        {
            WebDespacho webDespacho = new WebDespacho();

            // Each column is checked for DBNull before conversion, because Convert.ToInt32,
            // ToDecimal and ToDateTime throw on DBNull.
            if (!Convert.IsDBNull(dr["GeneradorId"]))
            {
                webDespacho.GeneradorId = Convert.ToInt32(dr["GeneradorId"]);
            }
            if (!Convert.IsDBNull(dr["NumeroDespacho"]))
            {
                webDespacho.NumeroDespacho = dr["NumeroDespacho"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdDespachante"]))
            {
                webDespacho.IdDespachante = Convert.ToInt32(dr["IdDespachante"]);
            }
            if (!Convert.IsDBNull(dr["NombreDespachante"]))
            {

                webDespacho.NombreDespachante = dr["NombreDespachante"].ToString();
            }
            if (!Convert.IsDBNull(dr["CuitDespachante"]))
            {

                webDespacho.CuitDespachante = dr["CuitDespachante"].ToString();
            }
            if (!Convert.IsDBNull(dr["IdImpoExpo"]))
            {
                webDespacho.IdImpoExpo = Convert.ToInt32(dr["IdImpoExpo"]);
            }
            if (!Convert.IsDBNull(dr["CuitImportadorExportador"]))
            {
                webDespacho.CuitImportadorExportador = dr["CuitImportadorExportador"].ToString();
            }
            if (!Convert.IsDBNull(dr["NombreImportadoresExportadores"]))
            {
                webDespacho.NombreImportadoresExportadores = dr["NombreImportadoresExportadores"].ToString();
            }
            if (!Convert.IsDBNull(dr["Estado"]))
            {
                webDespacho.Estado = dr["Estado"].ToString();
            }

            // CantidadPaginas and TamanoArchivo are converted as int and decimal, so the
            // procedure's values must be numeric.
            if (!Convert.IsDBNull(dr["CantidadPaginas"]))
            {
                webDespacho.CantidadPaginas = Convert.ToInt32(dr["CantidadPaginas"]);
            }

            if (!Convert.IsDBNull(dr["TamanoArchivo"]))
            {
                webDespacho.TamanoArchivo = Convert.ToDecimal(dr["TamanoArchivo"]);
            }

            if (!Convert.IsDBNull(dr["FechaRecepcion"]))
            {
                webDespacho.FechaRecepcion = Convert.ToDateTime(dr["FechaRecepcion"]);
            }
            if (!Convert.IsDBNull(dr["FechaWsDok"]))
            {
                webDespacho.FechaWsDok = Convert.ToDateTime(dr["FechaWsDok"]);
            }
            if (!Convert.IsDBNull(dr["CreadoEl"]))
            {
                webDespacho.CreadoEl = Convert.ToDateTime(dr["CreadoEl"]);
            }
            if (!Convert.IsDBNull(dr["FechaDigitalizacion"]))
            {
                webDespacho.FechaDigitalizacion = Convert.ToDateTime(dr["FechaDigitalizacion"]);
            }

            return webDespacho;
        }
    }
}
