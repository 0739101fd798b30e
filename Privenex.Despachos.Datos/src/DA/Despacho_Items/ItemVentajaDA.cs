/*
 * Reads and writes item advantage rows (Item_Ventajas) by dispatch and item number. Most calls are
 * Dapper stored-procedure calls that each open their own connection, while Actualizar goes through
 * GarneRen.General.BaseDatosUtils instead. ActualizarInformacionItem copies pending advantage
 * codes into each item's pipe-separated Ventajas text and then stamps the advantage rows as
 * transferred.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    public static class ItemVentajaDA
    {
        public static List<Item_Ventajas> GetDespachosSinItemVentajasCargadasPorDespachante(DespachanteDeclaracionCancelar consulta)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // A commandTimeout of 240 seconds gives this per-CUIT procedure longer than the
                // default before the command is abandoned.
                return db.Query<Item_Ventajas>("SP_GetDespachosSinItemVentajasPorDespachante", new { Cuit = consulta.Cuit }, commandTimeout: 240, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        public static List<Item_Ventajas> Seleccionar(string NroDespacho, string NroItem)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                return db.Query<Item_Ventajas>("SeleccionarItemVentajas", new { NroDespacho, NroItem }, commandType: CommandType.StoredProcedure).ToList();
            }
        }

        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Query runs the delete procedure and the returned rows are discarded.
                db.Query("EliminarItemVentajas", new { NroDespacho, NroItem }, commandType: CommandType.StoredProcedure);
            }
        }

        public static void Insertar(Item_Ventajas ItemVentaja)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                db.Query("InsertarItemVentajas", new { ItemVentaja.NroDespacho, ItemVentaja.NroItem, ItemVentaja.NroLinea, ItemVentaja.Codigo }, commandType: CommandType.StoredProcedure);
            }
        }

        public static void Actualizar(Item_Ventajas ItemVentaja)
        {
            List<SqlParameter> ParametersList = new List<SqlParameter>() {
                    new SqlParameter {ParameterName="NroDespacho", Value=ItemVentaja.NroDespacho, Direction=ParameterDirection.Input},
                    new SqlParameter {ParameterName ="NroItem", Value= ItemVentaja.NroItem, Direction=ParameterDirection.Input},
                    new SqlParameter {ParameterName ="NroLinea", Value=ItemVentaja.NroLinea, Direction=ParameterDirection.Input},
                    new SqlParameter {ParameterName ="Codigo", Value=ItemVentaja.Codigo, Direction=ParameterDirection.Input},
                };
            // The connection string is stored in a static property of BaseDatosUtils, so every
            // user of that class shares it, and it must be set before EjecutarStoredProcedure
            // runs.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("ActualizarItemVentajas", ParametersList, true);
        }

        /// <summary>
        /// Pending rows are handled in turn. Each item is stamped TransferidoItem whether or not
        /// the item exists or the code was already present, and the stamp covers every advantage
        /// row of that dispatch and item, not just the one read.
        /// </summary>
        public static void ActualizarInformacionItem()
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            //Tomo los datos de items que sus ventajas no fueron transferidas
            foreach (Item_Ventajas ItemVentaja in db.Query<Item_Ventajas>("SeleccionarItemVentajasPendientesTransferir", commandType: CommandType.StoredProcedure).ToList())
            {
                //Tomo el item del despacho
                var i = db.Query<Item>("select * from Item where NroDespacho = @NroDespacho and NroItem = @NroItem", new
                {
                    NroDespacho = ItemVentaja.NroDespacho,
                    NroItem = ItemVentaja.NroItem
                }).FirstOrDefault();

                //Si existe.... le agrego la ventaja al item
                if (i != null)
                {
                    // Contains is a plain substring test on the list text, so a code is appended
                    // only when its text appears nowhere in Ventajas. A null list always takes the
                    // append path.
                    if (i.Ventajas == null || !i.Ventajas.Contains(ItemVentaja.Codigo))
                    {
                        // Each code is stored with a trailing " | " separator; for example, code
                        // ABC appended to "X | " gives "X | ABC | ".
                        string NroVentaja = "" + ItemVentaja.Codigo + " | ";
                        // COALESCE turns a null Ventajas into an empty string, so the first code
                        // starts the list instead of making the whole concatenation null.
                        db.Query("Update Item set Ventajas = COALESCE(Ventajas, '') + @Ventaja where NroDespacho = @NroDespacho and NroItem = @NroItem", new
                        {
                            Ventaja = NroVentaja,
                            NroDespacho = ItemVentaja.NroDespacho,
                            NroItem = ItemVentaja.NroItem
                        });
                    }
                }

                //Actualizo la transferencia
                db.Query("Update Item_Ventajas set TransferidoItem = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem", new
                {
                    NroDespacho = ItemVentaja.NroDespacho,
                    NroItem = ItemVentaja.NroItem
                });
            }
        }
    }
}
