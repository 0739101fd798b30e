/*
 * Reads and writes the complementary-information rows of a dispatch item through SQL Server stored
 * procedures, and runs a batch pass that copies a pending value into Item.NroRegistro. Each method
 * opens and disposes its own connection from "DespachosContext". Select, delete and insert go
 * through Dapper anonymous parameters, while update passes a SqlParameter list to BaseDatosUtils
 * after setting its static connection string.
 */
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using GarneRen.General;
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Data;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    public static class ItemInformacionComplementariaDA
    {

        public static List<Item_InformacionComplementaria> Seleccionar(string NroDespacho, string NroItem)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {

                // Rows are read into a list before the connection is disposed; no rows yields an
                // empty list.
                return cn.Query<Item_InformacionComplementaria>("SeleccionarItemInformacionComplementaria",
                     new { NroDespacho, NroItem }, commandType: CommandType.StoredProcedure).ToList();

            }
        }

        /// <summary>
        /// Like Seleccionar, but also sends Codigo to a separate procedure that narrows the result
        /// by that code.
        /// </summary>
        public static List<Item_InformacionComplementaria> SeleccionarConCodigo(string NroDespacho, string NroItem, string Codigo)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {

                return cn.Query<Item_InformacionComplementaria>("SeleccionarItemCodigoInformacionComplementaria",
                     new { NroDespacho, NroItem, Codigo }, commandType: CommandType.StoredProcedure).ToList();

            }
        }

        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Runs the procedure for its effect only; any returned rows are discarded.
                cn.Query("EliminarItemInformacionComplementaria",
                    new { NroDespacho, NroItem }, commandType: CommandType.StoredProcedure);
            }
        }

        public static void Insertar(Item_InformacionComplementaria ItemInformacionComplementaria)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Property names double as parameter names for
                // InsertarItemInformacionComplementaria.
                cn.Query("InsertarItemInformacionComplementaria",
                    new { ItemInformacionComplementaria.NroDespacho, ItemInformacionComplementaria.NroItem, ItemInformacionComplementaria.NroLinea, ItemInformacionComplementaria.Codigo, ItemInformacionComplementaria.SufijoDatoComp, ItemInformacionComplementaria.Valor }, commandType: CommandType.StoredProcedure);
            }
        }

        public static void Actualizar(Item_InformacionComplementaria ItemInformacionComplementaria)
        {
            // Input-only parameters whose names must match
            // ActualizarItemInformacionComplementaria.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = ItemInformacionComplementaria.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NroItem", Value = ItemInformacionComplementaria.NroItem, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = ItemInformacionComplementaria.NroLinea, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Codigo", Value = ItemInformacionComplementaria.Codigo, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "SufijoDatoComp", Value = ItemInformacionComplementaria.SufijoDatoComp, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Valor", Value = ItemInformacionComplementaria.Valor, Direction = ParameterDirection.Input });


            // The helper's connection string is static and shared, so it is set right before the
            // call.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarItemInformacionComplementaria", parametros, true);
        }


        public static void TransferirPendientes()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {

                // The pending list is read in full by ToList before the loop runs updates on the
                // same connection.
                foreach (Item_InformacionComplementaria Info in cn.Query<Item_InformacionComplementaria>("SeleccionarInformacionesComplementariasPendientes",
                   null, commandType: CommandType.StoredProcedure).ToList())
                {

                    // Each pending row's Valor overwrites Item.NroRegistro; when one item has
                    // several pending rows, the last one processed wins.
                    cn.Query("update Item set NroRegistro = @NroRegistro where NroDespacho = @NroDespacho and NroItem = @NroItem", new { NroRegistro = Info.Valor , Info.NroDespacho,Info.NroItem });
                    // Only rows of that item whose Codigo is exactly 'NRO.DE REGISTRO' are stamped
                    // with the server's time; pending rows with any other code stay unstamped.
                    cn.Query("update Item_InformacionComplementaria set TransferidoItem = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem and Codigo = 'NRO.DE REGISTRO'", new { Info.NroDespacho, Info.NroItem });
                }

            }

        }

    }
}
