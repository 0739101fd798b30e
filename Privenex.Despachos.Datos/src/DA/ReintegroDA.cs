/*
 * Reads refund records through a stored procedure and turns each returned row into a list view
 * object. Seleccionar builds optional named SQL parameters from the filter lists and the paging
 * object. It then points the shared BaseDatosUtils connection string at the "DespachosContext"
 * entry, runs "SeleccionarReintegros" and maps the first result table field by field. Text columns
 * are copied as strings, dates and the amount are parsed inside try blocks, and the two CUIT
 * fields fall back to the despacho's values. The total row count is written back into the caller's
 * Paginador.
 */
using Privenex.Despachos.Modelo.View;
using GarneRen.General;
using GarneRen.General.Entidades.Grilla;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    /// <summary>
    /// Holds no state of its own. The only shared state it touches is the static connection string
    /// on BaseDatosUtils, which each call to Seleccionar assigns before running the procedure.
    /// </summary>
    public static class ReintegroDA
    {
        /// <summary>
        /// When Paginador is null, the paging parameters are omitted and the procedure's defaults
        /// apply.
        /// </summary>
        public static List<ReintegroViewLista> Seleccionar(List<string> NrosDespacho = null, List<string> ImpoExpo = null, List<string> Despachantes = null, List<string> Aduanas = null, Paginador Paginador = null)
        {
            // Only ImpoExpo and Despachantes pass through Utils.RevisarLista. The null and Count
            // checks below still guard all four lists before any parameter is added.
            ImpoExpo = Utils.RevisarLista(ImpoExpo);
            Despachantes = Utils.RevisarLista(Despachantes);
            List<SqlParameter> Parametros = new List<SqlParameter>();
            // Each filter is sent as a comma-joined string and omitted when empty. This leaves the
            // procedure's parameter default in effect.
            if (Despachantes != null && Despachantes.Count > 0)
            {
                // For example, Despachantes ["20123", "20456"] is sent as the single value
                // "20123,20456".
                Parametros.Add(new SqlParameter { ParameterName = "Despachantes", Value = String.Join(",", Despachantes), Direction = ParameterDirection.Input });
            }
            if (ImpoExpo != null && ImpoExpo.Count > 0)
            {
                Parametros.Add(new SqlParameter { ParameterName = "ImpoExpo", Value = String.Join(",", ImpoExpo), Direction = ParameterDirection.Input });
            }
            if (NrosDespacho != null && NrosDespacho.Count > 0)
            {
                Parametros.Add(new SqlParameter { ParameterName = "NrosDespacho", Value = String.Join(",", NrosDespacho), Direction = ParameterDirection.Input });
            }
            if (Aduanas != null && Aduanas.Count > 0)
            {
                Parametros.Add(new SqlParameter { ParameterName = "Aduanas", Value = String.Join(",", Aduanas), Direction = ParameterDirection.Input });
            }
            if (Paginador != null)
            {
                // Page number and page size are always sent together, as given, with no range
                // check here.
                Parametros.Add(new SqlParameter { ParameterName = "Pagina", Value = Paginador.Pagina, Direction = ParameterDirection.Input });
                Parametros.Add(new SqlParameter { ParameterName = "TamañoPagina", Value = Paginador.TamañoPagina, Direction = ParameterDirection.Input });
            }
            // Must run before the procedure call because the connection string is static. If the
            // "DespachosContext" entry is missing from configuration, the indexer returns null and
            // this line throws.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;

            // Only the first table of the returned DataSet is read. Any further result sets are
            // ignored.
            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarReintegros", Parametros, true);
            List<ReintegroViewLista> ListaRetorno = new List<ReintegroViewLista>();
            // Produces one ReintegroViewLista per row, in the order the procedure returns them.
            foreach (DataRow t in ds.Tables[0].Rows)
            {
                ReintegroViewLista Fila = new ReintegroViewLista();
                // Copied without a check. A DBNull value becomes an empty string.
                Fila.NroDespacho = t["NroDespacho"].ToString();
                // DataRow indexers return DBNull rather than null for missing values, so these
                // checks always pass and DBNull ends up as an empty string.
                if (t["CodigoClaseDevolucion"] != null)
                {
                    Fila.CodigoClaseDevolucion = t["CodigoClaseDevolucion"].ToString();
                }
                if (t["CodigoDivisa"] != null)
                {
                    Fila.CodigoDivisa = t["CodigoDivisa"].ToString();
                }
                if (t["CodigoMotivoDevolucion"] != null)
                {
                    Fila.CodigoMotivoDevolucion = t["CodigoMotivoDevolucion"].ToString();
                }
                try
                {
                    // DBNull or unparsable dates throw and are swallowed, which leaves the
                    // property at its default. The parse uses the current culture.
                    Fila.FechaEstado = DateTime.Parse(t["FechaEstado"].ToString());
                }
                catch (Exception Ex)
                { }

                // Like NroDespacho, this is copied unconditionally.
                Fila.IdentificadorDevolucion = t["IdentificadorDevolucion"].ToString();

                try
                {
                    // Parsed with the current culture. A DBNull or non-numeric value throws, the
                    // exception is swallowed, and the property keeps its default.
                    Fila.ImporteDevolucion = Double.Parse(t["ImporteDevolucion"].ToString());
                }
                catch (Exception Ex)
                { }

                Fila.NroComprobante = t["NroComprobante"].ToString();

                try
                {
                    Fila.FechaAutorizacion = DateTime.Parse(t["FechaAutorizacion"].ToString());
                }
                catch (Exception Ex)
                { }

                try
                {
                    Fila.FechaCruceManifiesto = DateTime.Parse(t["FechaCruceManifiesto"].ToString());
                }
                catch (Exception Ex)
                { }

                // The refund's own CUIT takes precedence; the despacho's CUIT is the fallback when
                // the refund's is empty.
                if (t["CuitDespachante"] != null && t["CuitDespachante"].ToString() != "")
                {
                    Fila.CuitDespachante = t["CuitDespachante"].ToString();
                }
                else if (t["DespachoCuitDespachante"] != null && t["DespachoCuitDespachante"].ToString() != "")
                {
                    Fila.CuitDespachante = t["DespachoCuitDespachante"].ToString();
                }

                // Same fallback rule as the despachante CUIT. For example, an empty refund value
                // with a despacho value of "30111" yields "30111". If both are empty, the property
                // is left unset.
                if (t["CuitImportadorExportador"] != null && t["CuitImportadorExportador"].ToString() != "")
                {
                    Fila.CuitImportadorExportador = t["CuitImportadorExportador"].ToString();
                }
                else if (t["DespachoCuitImportadorExportador"] != null && t["DespachoCuitImportadorExportador"].ToString() != "")
                {
                    Fila.CuitImportadorExportador = t["DespachoCuitImportadorExportador"].ToString();
                }

                if (t["CumplidaCerrada"] != null)
                {
                    Fila.CumplidaCerrada = t["CumplidaCerrada"].ToString();
                }

                try
                {
                    Fila.FechaCumplido = DateTime.Parse(t["FechaCumplido"].ToString());
                }
                catch (Exception Ex)
                { }

                if (t["FactAutoriz"] != null)
                {
                    Fila.FactAutoriz = t["FactAutoriz"].ToString();
                }
                if (t["PostEmbarque"] != null)
                {
                    Fila.PostEmbarque = t["PostEmbarque"].ToString();
                }
                if (t["Razon"] != null)
                {
                    Fila.Razon = t["Razon"].ToString();
                }

                try
                {
                    // The column is FechaOficializacion, but the target property is
                    // FechaOficializado.
                    Fila.FechaOficializado = DateTime.Parse(t["FechaOficializacion"].ToString());
                }
                catch (Exception E)
                { }

                if (t["CodigoAduana"] != null)
                {
                    // Column and property names differ here: CodigoAduana fills Aduana, and
                    // CodigoPaisOrigenDestino fills Destino.
                    Fila.Aduana = t["CodigoAduana"].ToString();
                }
                if (t["CodigoPaisOrigenDestino"] != null)
                {
                    Fila.Destino = t["CodigoPaisOrigenDestino"].ToString();
                }
                if (t["DevolucionGenerada"] != null)
                {
                    Fila.DevolucionGenerada = t["DevolucionGenerada"].ToString();
                }
                try
                {
                    // Every row carries the total count, and each row overwrites it. The value is
                    // the total across all pages, not the size of this page.
                    Paginador.CantidadRegistros = int.Parse(t["CantidadRegistros"].ToString());
                }
                catch (Exception ex)
                { }
                // The row is added even when some of its parses failed, so those fields stay at
                // their defaults.
                ListaRetorno.Add(Fila);

            }
            // Returns an empty list when the procedure yields no rows. In that case
            // CantidadRegistros is not touched.
            return ListaRetorno;
        }
    }
}
