/*
 * Reads and writes the cancellation links of dispatch items, which tie an item to an earlier
 * declaration, item and sub-item. Each method opens a fresh SqlConnection from the
 * DespachosContext connection string and goes through Dapper, mostly via stored procedures, with
 * one inline SQL query. The two write methods catch and discard every exception, so a failed
 * insert or update returns just like a successful one. Links whose Cantidad is still null are the
 * ones SeleccionarPorImportacion finds, and ActualizarCantidadCancelada sends a Cantidad for one
 * such link.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using Privenex.DatosGenericos.Modelo.Model;
using Dapper;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;
using System;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    public static class ItemCancelacionesDA
    {
        /// <summary>
        /// Dapper maps each result column onto the CancelacionesDespachoTotalizadasView property
        /// with the same name; columns without a matching property are ignored.
        /// </summary>
        public static List<CancelacionesDespachoTotalizadasView> ObtenerCancelacionesDespachoTotalizadas(string NroDespacho)
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            return connection.Query<CancelacionesDespachoTotalizadasView>("SeleccioarCancelacionesDespachoTotalizadas", new { NroDespacho = NroDespacho }, commandType: CommandType.StoredProcedure).ToList();
        }

        public static List<Item_Cancelaciones> Seleccionar(string NroDespacho, string NroItem)
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            return connection.Query<Item_Cancelaciones>("SeleccionarItemCancelaciones", new { NroDespacho = NroDespacho, NroItem = NroItem }, commandType: CommandType.StoredProcedure).ToList();
        }

        public static List<Item_Cancelaciones> SeleccionarPorImportacion(string DeclaracionCancelada, string ItemCancelado, string SubItemCancelado)
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            // Matches on all three cancelled-declaration keys and keeps only links whose Cantidad
            // is null; the inline SQL gets a 240-second timeout instead of the 30-second
            // SqlCommand default.
            return connection.Query<Item_Cancelaciones>("select * from Item_Cancelaciones where DeclaracionCancelada = @DeclaracionCancelada and ItemCancelado = @ItemCancelado and SubItemCancelado = @SubItemCancelado and Cantidad is null", new { DeclaracionCancelada = DeclaracionCancelada, ItemCancelado = ItemCancelado, SubItemCancelado = SubItemCancelado }, commandType: CommandType.Text, commandTimeout: 240).ToList();
        }

        public static List<Item_Cancelaciones> SeleccionarImportacionesSinCantidadCancelada()
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            // Sends a null parameter object, so the procedure is called with no arguments, under
            // the same 240-second timeout.
            return connection.Query<Item_Cancelaciones>("SP_GetDirs_Sin_CantidadCancelada_Selrozo", null, commandType: CommandType.StoredProcedure, commandTimeout: 240).ToList();
        }

        public static void Insertar(Item_Cancelaciones ItemCancelaciones)
        {
            // Any exception, from opening the connection or from the procedure, is caught and
            // discarded, so the caller gets no sign that the link was not inserted.
            try
            {
                using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
                connection.Query("InsertarItemCancelaciones", new { NroDespacho = ItemCancelaciones.NroDespacho, Item = ItemCancelaciones.Item, NroLinea = ItemCancelaciones.NroLinea, DeclaracionCancelada = ItemCancelaciones.DeclaracionCancelada, ItemCancelado = ItemCancelaciones.ItemCancelado, SubItemCancelado = ItemCancelaciones.SubItemCancelado, PosicionArancelaria = ItemCancelaciones.PosicionArancelaria, Expediente = ItemCancelaciones.Expediente }, commandType: CommandType.StoredProcedure);
            }
            catch (Exception) { }
        }

        public static void ActualizarCantidadCancelada(Item_Cancelaciones ItemCancelaciones)
        {
            try
            {
                using (var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                {
                    // Identifies the link by dispatch, item and the three cancelled keys and sends
                    // only Cantidad as the value to write; NroLinea, PosicionArancelaria and
                    // Expediente are not passed.
                    connection.Query("ActualizarCantidadCanceladaItemCancelaciones", new { NroDespacho = ItemCancelaciones.NroDespacho, Item = ItemCancelaciones.Item, DeclaracionCancelada = ItemCancelaciones.DeclaracionCancelada, ItemCancelado = ItemCancelaciones.ItemCancelado, SubItemCancelado = ItemCancelaciones.SubItemCancelado, Cantidad = ItemCancelaciones.Cantidad }, commandType: CommandType.StoredProcedure, commandTimeout: 240);
                }
            }
            catch (Exception) { }
        }
    }
}
