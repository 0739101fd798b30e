/*
 * Reads and writes the customs items of a despacho in SQL Server, mostly through stored procedures
 * called with Dapper, and most methods open a short-lived connection for each call. Reads return
 * Item lists, either mapped by hand from a DataSet or filled by Dapper. Writes pass Item
 * properties as an anonymous object, and each property name becomes the name of a procedure
 * parameter. TransferirACaratula rolls item totals up into the matching Despacho row and then
 * stamps the items as transferred. ActualizarItemPorCatalogoZaltano sets advantage, agreement and
 * certificate flags on the items whose suffix rows match an article code. No method here wraps its
 * statements in a transaction.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;


namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    /// <summary>
    /// The class holds no state of its own; the only shared state it touches is
    /// BaseDatosUtils.ConnectionString, which the first Seleccionar assigns.
    /// </summary>
    public static class ItemDA
    {
        /// <summary>
        /// Returns the items of one despacho with only NroItem, PosicionArancelaria, TipoItem,
        /// PrecioUnitario, both countries, FechaImponible and DeclaracionCancelar filled in; every
        /// other Item property keeps its default. It reads only the first table of the DataSet that
        /// BaseDatosUtils returns.
        /// </summary>
        public static List<Item> Seleccionar(string NroDespacho)
        {
            var parameters = new List<SqlParameter>()
            {
                new SqlParameter() {ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input},
            };
            // BaseDatosUtils.ConnectionString is a static value that other callers of
            // BaseDatosUtils also see, so it is assigned before the call; without this line the
            // procedure would run against whatever value was assigned last.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            var ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarItems", parameters, true);
            List<Item> ListaItems = new List<Item>();
            // An empty first table gives an empty list, not null.
            foreach (DataRow fila in ds.Tables[0].Rows)
            {
                var Item = new Item();
                // A NULL column arrives as DBNull, whose ToString is an empty string, so missing
                // text values become "" rather than null.
                Item.NroItem = fila["NroItem"].ToString();
                Item.PosicionArancelaria = fila["PosicionArancelaria"].ToString();
                Item.TipoItem = fila["TipoItem"].ToString();
                float myFloat;
                // TryParse reads the text in the current culture. A NULL, empty or non-numeric
                // price falls back to 0: for example, an empty cell gives "", TryParse fails and
                // PrecioUnitario becomes 0.
                if (float.TryParse(fila["PrecioUnitario"].ToString(), out myFloat))
                    Item.PrecioUnitario = myFloat;
                else
                    Item.PrecioUnitario = (float)0.00;
                Item.PaisProcedencia = fila["PaisProcedencia"].ToString();
                Item.PaisOrigen = fila["PaisOrigen"].ToString();
                Item.FechaImponible = fila["FechaImponible"].ToString();
                Item.DeclaracionCancelar = fila["DeclaracionCancelar"].ToString();
                ListaItems.Add(Item);
            }
            return ListaItems;
        }

        /// <summary>
        /// Fetches rows by despacho and item number through SeleccionarItem. Dapper fills each Item
        /// by matching column names to property names, so a column with no matching property is
        /// ignored and a property with no matching column stays at its default. The list is empty
        /// when nothing matches.
        /// </summary>
        public static List<Item> Seleccionar(string NroDespacho, int NroItem)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The positional null and true are the transaction and buffered arguments, so all
                // rows are read before the using block disposes the connection.
                return conexion.Query<Item>("SeleccionarItem", new { NroDespacho, NroItem }, null, true, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        /// <summary>
        /// Inserts one item through InsertarItem. Dapper binds each anonymous property to a
        /// parameter of the same name, so a new column needs a property here and a matching
        /// procedure parameter; SQL Server rejects the call if it receives a parameter that the
        /// procedure does not declare.
        /// </summary>
        public static void Insertar(Item Item)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Query is used for a statement whose result is not needed; any rows the procedure
                // returns are read and then discarded.
                conexion.Query("InsertarItem", new
                {
                    Item.NroDespacho,
                    Item.NroItem,
                    Item.PagoRegalias,
                    Item.CalidadDistintaStandar,
                    Item.InsumosImportadosConsumo,
                    Item.InsumosImportadosTemporarios,
                    Item.CoeficienteDerechoInc,
                    Item.PrecioUnitario,
                    Item.BaseImponibleDol,
                    Item.BaseImponibleDiv,
                    Item.AjusteIncluir,
                    Item.AjusteDeducir,
                    Item.MontoFlete,
                    Item.MontoSeguro,
                    Item.MontoFobDol,
                    Item.MontoFobDiv,
                    Item.ValorDerechoEspecifico,
                    Item.CantidadEstadistica,
                    Item.UnidadEstadistica,
                    Item.CantidadDeclarada,
                    Item.UnidadDeclarada,
                    Item.PaisProcedencia,
                    Item.PaisOrigen,
                    Item.PesoNetoKgr,
                    Item.EstadoMercaderia,
                    Item.ExistenciaSubitem,
                    Item.FechaImponible,
                    Item.PosicionArancelaria,
                    Item.TipoItem,
                    Item.CantidadEspecifica,
                    Item.PrecioOficialDOL,
                    Item.CodigoAcuerdo,
                    Item.NroItemCancelar,
                    Item.DeclaracionCancelar,
                    Item.Autoliquidacion,
                    Item.UnidadEspecifica,
                    Item.PosicionGatNaladisa,
                    Item.IdentificadorPropio,
                    Item.CodigoProducto,
                    Item.ReferenciaAutoLiquidacion,
                    Item.CantidadCancelar,
                    Item.UnidadPrecioOficial,
                    Item.CoeficienteExportacion,
                    Item.MontoDisponibleCancelar,
                    Item.PosicionArancelariaCancelada,
                    Item.TieneCertificadoOrigen
                }, null, true, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Runs the same InsertarItem procedure with the same parameters, but against the
        /// DespachosProcesoSelrozo connection string instead of DespachosContext.
        /// </summary>
        public static void InsertarProcesoSelrozoPendientes(Item Item)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosProcesoSelrozo"].ConnectionString))
            {
                // This list matches the one in Insertar entry for entry, so a field added to one
                // insert belongs in the other as well when both databases declare the same
                // procedure signature.
                conexion.Query("InsertarItem", new
                {
                    Item.NroDespacho,
                    Item.NroItem,
                    Item.PagoRegalias,
                    Item.CalidadDistintaStandar,
                    Item.InsumosImportadosConsumo,
                    Item.InsumosImportadosTemporarios,
                    Item.CoeficienteDerechoInc,
                    Item.PrecioUnitario,
                    Item.BaseImponibleDol,
                    Item.BaseImponibleDiv,
                    Item.AjusteIncluir,
                    Item.AjusteDeducir,
                    Item.MontoFlete,
                    Item.MontoSeguro,
                    Item.MontoFobDol,
                    Item.MontoFobDiv,
                    Item.ValorDerechoEspecifico,
                    Item.CantidadEstadistica,
                    Item.UnidadEstadistica,
                    Item.CantidadDeclarada,
                    Item.UnidadDeclarada,
                    Item.PaisProcedencia,
                    Item.PaisOrigen,
                    Item.PesoNetoKgr,
                    Item.EstadoMercaderia,
                    Item.ExistenciaSubitem,
                    Item.FechaImponible,
                    Item.PosicionArancelaria,
                    Item.TipoItem,
                    Item.CantidadEspecifica,
                    Item.PrecioOficialDOL,
                    Item.CodigoAcuerdo,
                    Item.NroItemCancelar,
                    Item.DeclaracionCancelar,
                    Item.Autoliquidacion,
                    Item.UnidadEspecifica,
                    Item.PosicionGatNaladisa,
                    Item.IdentificadorPropio,
                    Item.CodigoProducto,
                    Item.ReferenciaAutoLiquidacion,
                    Item.CantidadCancelar,
                    Item.UnidadPrecioOficial,
                    Item.CoeficienteExportacion,
                    Item.MontoDisponibleCancelar,
                    Item.PosicionArancelariaCancelada,
                    Item.TieneCertificadoOrigen
                }, null, true, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Sends fewer values than the inserts. CantidadEspecifica, PrecioOficialDOL,
        /// Autoliquidacion, PosicionGatNaladisa, IdentificadorPropio, CodigoProducto,
        /// ReferenciaAutoLiquidacion, UnidadPrecioOficial, MontoDisponibleCancelar and
        /// PosicionArancelariaCancelada are not passed, so this method cannot change them.
        /// </summary>
        public static void Actualizar(Item Item)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                conexion.Query("ActualizarItem", new
                {
                    Item.NroDespacho,
                    Item.NroItem,
                    Item.PagoRegalias,
                    Item.CalidadDistintaStandar,
                    Item.InsumosImportadosConsumo,
                    Item.InsumosImportadosTemporarios,
                    Item.CoeficienteDerechoInc,
                    Item.PrecioUnitario,
                    Item.BaseImponibleDol,
                    Item.BaseImponibleDiv,
                    Item.AjusteIncluir,
                    Item.AjusteDeducir,
                    Item.MontoFlete,
                    Item.MontoSeguro,
                    Item.MontoFobDol,
                    Item.MontoFobDiv,
                    Item.ValorDerechoEspecifico,
                    Item.CantidadEstadistica,
                    Item.UnidadEstadistica,
                    Item.CantidadDeclarada,
                    Item.UnidadDeclarada,
                    Item.PaisProcedencia,
                    Item.PaisOrigen,
                    Item.PesoNetoKgr,
                    Item.EstadoMercaderia,
                    Item.ExistenciaSubitem,
                    Item.FechaImponible,
                    Item.PosicionArancelaria,
                    Item.TipoItem,
                    Item.DeclaracionCancelar,
                    Item.NroItemCancelar,
                    Item.CodigoAcuerdo,
                    Item.CantidadCancelar,
                    Item.UnidadEspecifica,
                    Item.CoeficienteExportacion,
                    Item.TieneCertificadoOrigen
                }, null, true, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Changes only the cancellation reference of one item. NroDespacho and NroItem select the
        /// row, and DeclaracionCancelar and NroItemCancelar are the values sent; every other Item
        /// property is ignored.
        /// </summary>
        public static void ActualizarSoloDeclaracion_Item_a_Cancelar(Item Item)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                conexion.Query("ActualizarItem_DeclaracionesCancelarDesdeRET", new
                {
                    Item.NroDespacho,
                    Item.NroItem,
                    Item.DeclaracionCancelar,
                    Item.NroItemCancelar
                }, null, true, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Writes only CodigoAcuerdo, using inline SQL instead of a procedure.
        /// </summary>
        public static void ActualizarSoloCodigoAcuerdo(Item Item)
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The stored NroItem is cast to int before the comparison, and the string
                // parameter is converted to int as well, so stored text with leading zeros still
                // matches: for example, '0003' in the table matches an Item.NroItem of "3".
                conexion.Query(@"Update item set CodigoAcuerdo = @CodigoAcuerdo where NroDespacho = @Nrodespacho and cast(NroItem as int) = @NroItem", 
                    new
                    {
                       Item.NroDespacho,
                       Item.NroItem,
                       Item.CodigoAcuerdo
                    }, null, true, commandType: CommandType.Text
                    );
            }
        }

        /// <summary>
        /// Runs ActualizarDeclaracionCancelarCaratula with no parameters, so the procedure itself
        /// decides which rows it updates.
        /// </summary>
        public static void TransferirDeclaracionesCancelar()
        {
            // This connection string comes from ConnectionString.Despachos(), not from the
            // DespachosContext configuration entry that most other methods read.
            using (IDbConnection conexion = new SqlConnection(ConnectionString.Despachos()))
            {
                conexion.Query("ActualizarDeclaracionCancelarCaratula", null, null, true, commandType: CommandType.StoredProcedure);
            }
        }

        
        /// <summary>
        /// For each pending despacho, in this order: sums the two insumos columns into Despacho,
        /// sums MontoFobDol into Despacho.MontoFOBTotDol, and then stamps every item of that
        /// despacho with TransferidoDespacho.
        /// </summary>
        public static void TransferirACaratula()
        {
            using (IDbConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each returned row is a single string, which is used as a NroDespacho; an empty
                // result leaves the loop with nothing to do.
                var items = conexion.Query<string>("SeleccionarItemsPendientesTransferir", param: null, transaction: null, buffered: true, commandType: CommandType.StoredProcedure).ToList();
                    foreach (var item in items)
                    {
                        // The try sits inside the loop, so a failure on one despacho is logged and
                        // the remaining despachos are still processed; statements that already ran
                        // for the failing despacho are not rolled back.
                        try
                        {
                            var NroDespacho = item;
                            // SUM over zero matching rows still returns one row, with NULL totals,
                            // and the next update writes those NULLs into Despacho.
                            var TotalesInsumos = conexion.Query<TotalesInsumoDespacho>("Select SUM(InsumosImportadosConsumo) as InsumosImportadosConsumoTotal, SUM(InsumosImportadosTemporarios) as InsumosImportadosTemporariosTotal from Item where NroDespacho = @NroDespacho", new { NroDespacho }, null, true, commandType: CommandType.Text)
                                .FirstOrDefault();
                            conexion.Query("Update Despacho set InsumosImportTemporarDolar = @InsumosImportTemporarDolar, InsumosImportConsumoDolar = @InsumosImportConsumoDolar where NroDespacho = @NroDespacho", new { InsumosImportTemporarDolar = TotalesInsumos.InsumosImportadosTemporariosTotal, InsumosImportConsumoDolar = TotalesInsumos.InsumosImportadosConsumoTotal, NroDespacho }, null, true, commandType: CommandType.Text);
                            // The Entity Framework context opens its own connection alongside the
                            // Dapper one; the two share neither a connection nor a transaction.
                            using (var dbContext = new DespachosContext())
                            {
                                // The database computes the FOB sum. The context update below runs
                                // only when the sum is not null.
                                var suma = dbContext.Item.Where(I => I.NroDespacho == NroDespacho).Sum(I => I.MontoFobDol);
                                if (suma != null)
                                {
                                    var despacho = dbContext.Despacho.Where(D => D.NroDespacho == NroDespacho).FirstOrDefault();
                                    // The sum is turned into text and parsed back with
                                    // double.Parse, and both steps use the current culture.
                                    despacho.MontoFOBTotDol = double.Parse(suma.ToString());
                                    dbContext.Entry(despacho).State = System.Data.Entity.EntityState.Modified;
                                    dbContext.SaveChanges();
                                }
                                // This update runs whether or not suma is null: it either writes
                                // the same sum a second time or sets MontoFOBTotDol to NULL.
                                conexion.Query("Update Despacho set MontoFOBTotDol = @MontoFobDol where NroDespacho = @NroDespacho", new { NroDespacho, MontoFobDol = suma }, null, true, commandType: CommandType.Text);
                            }
                            // The TransferidoDespacho stamp is written last, so an exception in
                            // any earlier step leaves that despacho's items unstamped.
                            conexion.Query("Update Item set TransferidoDespacho = getdate() where NroDespacho = @NroDespacho", new { NroDespacho }, null, true, commandType: CommandType.Text);

                        }
                        catch (Exception ex)
                        {
                            // Only the message and the full exception text are logged, and nothing
                            // is rethrown, so the caller cannot tell which despachos failed.
                            LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                        }
                    }
            }
        }

        /// <summary>
        /// Applies the catalogue result for one article code to every matching item and subitem,
        /// using CertificadoOrigen and any existing REGPARTES2 advantage to choose the flag values.
        /// </summary>
        public static void ActualizarItemPorCatalogoZaltano(string CodigoArticulo, bool CertificadoOrigen)
        {
            // The FechaOficializacion and CuitImpoExpo filters are literals in the SQL text; only
            // the article code is a parameter, and it is bound twice, as @AB and @AI, so a match
            // in either column qualifies.
            var queryItems = $@"select ItemSubitems_Sufijos.[NroDespacho],[NroItem],[NroSubItem],[AA],[AB],[AC],[AI],[AJ],[ZA],[ZB],[ZC]
                        ,[ZD],[ValorAS] from Despacho inner join ItemSubitems_Sufijos on Despacho.nrodespacho = ItemSubitems_Sufijos.NroDespacho 
                        where FechaOficializacion>='01/04/2021' and CuitImpoExpo='33679139369' and (AB = @AB or AI = @AI)";

            using (IDbConnection conexion = new SqlConnection(ConnectionString.Despachos()))
            {
                // The query returns one row per suffix row, so an item with several matching
                // subitems is processed once for each of them. The item-level updates repeat but
                // end with the same values, while the Item_Subitems update targets a different
                // subitem each time.
                var ItemsSubitems = conexion.Query<ItemSubitems_Sufijos>(queryItems, new { AB = CodigoArticulo, AI = CodigoArticulo }, null, true).ToList();

                // After the branch below, each row also has TieneCertificadoOrigen and a getdate()
                // stamp written to its item, and PerteneceCatalogoREGPARTES2_Selrozo set on its
                // subitem, whichever branch ran.
                foreach(var item in ItemsSubitems)
                {
                    // Counts the item's REGPARTES2 advantages; the count affects the outcome only
                    // when CertificadoOrigen is false.
                    var buscarVentaja = conexion.Query<int>(@"Select count(*) from item_ventajas where NroDespacho = @NroDespacho and NroItem = @NroItem and Codigo = 'REGPARTES2'", new {item.NroDespacho, item.NroItem })
                        .FirstOrDefault();
                    // With a certificate, FaltaVentajaRegPartes2 becomes 0 and CodigoAcuerdo is
                    // kept if it is non-blank or set to 'Sin declarar' if it is blank. Without a
                    // certificate, CodigoAcuerdo becomes '-', and FaltaVentajaRegPartes2 is 1 when
                    // the count is 0 and 0 when it is 1 or more.
                    if(CertificadoOrigen)
                    {
                        // Dapper maps the whole row, but only CodigoAcuerdo is read from it.
                        var declaracionCheck = conexion.Query<Item>(@"Select * from Item where NroDespacho = @NroDespacho and NroItem = @NroItem", new { item.NroDespacho, item.NroItem })
                            .FirstOrDefault();

                        // A code that contains only spaces counts as blank, so it is replaced with
                        // 'Sin declarar'.
                        if(!string.IsNullOrWhiteSpace(declaracionCheck.CodigoAcuerdo))
                        {
                            conexion.Query("Update Item set FaltaVentajaRegPartes2 = 0 where NroDespacho = @NroDespacho and NroItem = @NroItem", new { item.NroDespacho, item.NroItem });
                        }
                        else
                        {
                            conexion.Query("Update Item set FaltaVentajaRegPartes2 = 0, CodigoAcuerdo = 'Sin declarar' where NroDespacho = @NroDespacho and NroItem = @NroItem", new { item.NroDespacho, item.NroItem });
                        }
                    }
                    else if (buscarVentaja == 0)
                        conexion.Query("Update Item set FaltaVentajaRegPartes2 = 1, CodigoAcuerdo='-' where NroDespacho = @NroDespacho and NroItem = @NroItem", new { item.NroDespacho, item.NroItem });
                    else
                        conexion.Query("Update Item set FaltaVentajaRegPartes2 = 0, CodigoAcuerdo='-' where NroDespacho = @NroDespacho and NroItem = @NroItem", new { item.NroDespacho, item.NroItem });

                    //Actualizar el campo TieneCertificadoOrigen del item
                    conexion.Query(@"Update Item set TieneCertificadoOrigen = @CertificadoOrigen, FechaActualizacionCatalogosZaltano = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem", 
                        new
                        {
                            item.NroDespacho,
                            item.NroItem,
                            CertificadoOrigen
                        });

                    //Actualizar Item_subitems
                    conexion.Query("Update Item_Subitems set PerteneceCatalogoREGPARTES2_Selrozo = 1 where NroDespacho = @NroDespacho and NroItem = @NroItem and NroSubitem = @NroSubitem", new { item.NroDespacho, item.NroItem, item.NroSubItem });
                }
            }
        }
    }
}
