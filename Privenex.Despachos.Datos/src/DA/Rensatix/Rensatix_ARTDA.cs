/*
 * Turns Rensatix_ART feed rows into dispatch items. Pending rows, those with a null
 * FechaTransferido, are read with Dapper and mapped field by field into a new Item. Each Item goes
 * to ItemDA to be inserted or updated, and then its source row gets the server's current time. One
 * variant works on the local table and takes the dispatch from NroDespacho; the other works on the
 * table behind a linked server and takes it from IDDT. Numeric columns arrive as text and are
 * parsed one at a time, so one bad value leaves only that property unset.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Modelo.Model.Rensatix;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Privenex.Despachos.Datos.DA.Rensatix;

namespace Privenex.Despachos.Datos.DA.Rensatix
{
    /// <summary>
    /// Static data access for Rensatix_ART feed rows. It copies pending rows into dispatch items and
    /// stamps each source row once it has been handled.
    /// </summary>
    public static class Rensatix_ARTDA
    {
        /// <summary>
        /// Adds one feed row through a fresh DespachosContext and saves at once, so each call
        /// commits separately.
        /// </summary>
        public static void Insertar(Rensatix_ART Rensatix_ART)
        {
            using (var db = new DespachosContext())
            {
                db.Rensatix_ART.Add(Rensatix_ART);
                // A failure in SaveChanges is not caught here and reaches the caller as an
                // exception.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Copies every local Rensatix_ART row that has no FechaTransferido into an Item, inserting or
        /// updating it, then stamps the row so the next run skips it.
        /// </summary>
        public static void ActualizarPendientes()
        {
            // Dapper opens this connection for each query and leaves it as it found it; the using
            // declaration disposes it when the method returns.
            using var connection = new SqlConnection(ConnectionString.Despachos());
            // The subquery picks the same rows as filtering on FechaTransferido directly; every
            // pending row is loaded into memory before any is processed, with no row limit.
            List<Rensatix_ART> Items = connection.Query<Rensatix_ART>(@"select * from Rensatix_ART where Id in (Select id From Rensatix_ART Where  FechaTransferido is null)  ").ToList();
            // Loguear is called before processing even when the count is 0, so an empty run still
            // reports 0 items.
            LogsUtils.Loguear("Actualizando Pendientes Rensatix_ART: " + Items.Count.ToString() + " items", TipoLogEnum.Debug);
            foreach (var item in Items)
            {
                // A new Item per feed row; only the properties set below come from the feed, and
                // the rest keep the values a new Item starts with.
                Item i = new Item();
                i.CalidadDistintaStandar = item.CARTCALDST;
                i.CodigoProducto = item.CARTCODEAN;

                i.PagoRegalias = item.CARTPAGREG;
                i.PaisOrigen = item.CARTPAYORI;
                i.PaisProcedencia = item.CARTPAYPRC;
                i.ExistenciaSubitem = item.CARTSBITEM;
                i.TipoItem = item.CARTTYP;
                // Each numeric column is parsed in its own try block: a null or unparsable string
                // makes float.Parse throw, the exception is dropped, and only that property keeps
                // its initial value while the following ones are still set.
                try
                {
                    i.ValorDerechoEspecifico = float.Parse(item.CARTUNDE);
                }
                catch (Exception ex) { }
                i.UnidadDeclarada = item.CARTUNTDCL;
                i.UnidadEstadistica = item.CARTUNTEST;
                i.EstadoMercaderia = item.CARTUSO;

                i.DeclaracionCancelar = item.IDDTAPU;
                i.PosicionGatNaladisa = item.IESPNALGAT;
                i.PosicionArancelaria = item.IESPNCE;

                try
                {
                    i.AjusteDeducir = float.Parse(item.MARTAJUDED);
                }
                catch (Exception) { }
                try
                {
                    i.AjusteIncluir = float.Parse(item.MARTAJUINC);
                }
                catch (Exception) { }

                try
                {
                    i.MontoSeguro = float.Parse(item.MARTASS);
                }
                catch (Exception) { }
                try
                {
                    i.BaseImponibleDiv = float.Parse(item.MARTBASDIV);
                }
                catch (Exception) { }
                try
                {
                    i.BaseImponibleDol = float.Parse(item.MARTBASIMP);
                }
                catch (Exception) { }
                try
                {
                    i.CoeficienteDerechoInc = float.Parse(item.MARTCOEFIC);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFlete = float.Parse(item.MARTFLE);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFobDiv = float.Parse(item.MARTFOB);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFobDol = float.Parse(item.MARTFOBDOL);
                }
                catch (Exception) { }
                try
                {
                    i.InsumosImportadosConsumo = float.Parse(item.MARTINSCON);
                }
                catch (Exception) { }
                try
                {
                    i.InsumosImportadosTemporarios = float.Parse(item.MARTINSTMP);
                }
                catch (Exception) { }
                try
                {
                    // MARTUNITAR is split on dots and rebuilt with a comma before float.Parse,
                    // which reads it by the current culture: "12.5" becomes "12,5", which is 12.5
                    // under a culture whose decimal separator is the comma. Only the first two
                    // parts are joined, so "1.234.5" becomes "1,234".
                    string[] numero = item.MARTUNITAR.Trim().Split('.');
                    float unitario = 0;
                    if (numero.Length > 1)
                    {
                        unitario = float.Parse(numero[0] + "," + numero[1]);
                    }
                    else
                    {
                        // With no dot the whole trimmed text is parsed; a null MARTUNITAR throws
                        // on Trim, so PrecioUnitario is not set.
                        unitario = float.Parse(numero[0]);
                    }
                    i.PrecioUnitario = unitario;
                }
                catch (Exception e) { }

                // NroItem keeps NARTEXT as text; the numeric form is needed only for the existence
                // check below.
                i.NroItem = item.NARTEXT;
                i.NroItemCancelar = item.NARTAPU;
                try
                {
                    i.PesoNetoKgr = float.Parse(item.QARTKGRNET);
                }
                catch (Exception)
                { }
                try
                {
                    i.CantidadDeclarada = float.Parse(item.QARTUNTDCL);
                }
                catch (Exception) { }
                try
                {
                    i.CantidadEstadistica = float.Parse(item.QARTUNTEST);
                }
                catch (Exception) { }
                // In this variant the dispatch number comes from the row's NroDespacho column; the
                // linked-server variant uses IDDT.
                i.NroDespacho = item.NroDespacho;


                // An insert happens only when the dispatch number is present, no item with this
                // number exists yet, and the dispatch header exists. Every other case goes to
                // Actualizar, including a non-numeric NARTEXT.
                if (item.NroDespacho != null && int.TryParse(item.NARTEXT, out int nroItem) && ItemDA.Seleccionar(item.NroDespacho, nroItem).Count()==0 && Despacho_Caratula.DespachoDA.Existe(item.NroDespacho))
                    ItemDA.Insertar(i);
                else
                    ItemDA.Actualizar(i);

                // The timestamp is written only after ItemDA returns; if the insert or update
                // throws, the exception leaves the loop, so this row and every later one stay
                // pending for the next run.
                connection.Query("Update Rensatix_ART set FechaTransferido = GetDate() where ID = @ID", new { ID=item.ID });
            } 
        }

        /// <summary>
        /// Same transfer as ActualizarPendientes, but it reads from and stamps the Rensatix_ART table
        /// on the linked server. At most 20000 rows are taken per call, so a larger backlog needs
        /// repeated runs.
        /// </summary>
        public static void ActualizarPendientesDesdePrivenexMOAServer()
        {
            // Uses the local Despachos connection; the four-part names in the queries reach the
            // remote table through a linked server defined on that SQL Server instance.
            using var connection = new SqlConnection(ConnectionString.Despachos());
            // Rows are taken with top 20000 and no order by, so when more are pending, SQL Server
            // decides which ones this call gets.
            List<Rensatix_ART> Items = connection.Query<Rensatix_ART>(@"select top 20000 * from [192.168.2.186].PrivenexMOAServer.dbo.Rensatix_ART where Id in (Select id From [192.168.2.186].PrivenexMOAServer.dbo.Rensatix_ART Where  FechaTransferido is null)").ToList();
            LogsUtils.Loguear("Actualizando Pendientes Rensatix_ART desde PrivenexMOAServer: " + Items.Count.ToString() + " items", TipoLogEnum.Debug);
            foreach (var item in Items)
            {
                // The mapping repeats ActualizarPendientes field by field, so a change to one
                // mapping has to be made in both methods to keep them in step.
                Item i = new Item();
                i.CalidadDistintaStandar = item.CARTCALDST;
                i.CodigoProducto = item.CARTCODEAN;

                i.PagoRegalias = item.CARTPAGREG;
                i.PaisOrigen = item.CARTPAYORI;
                i.PaisProcedencia = item.CARTPAYPRC;
                i.ExistenciaSubitem = item.CARTSBITEM;
                i.TipoItem = item.CARTTYP;
                // Same per-field parsing as the local variant: a failed parse leaves only that
                // property at its initial value.
                try
                {
                    i.ValorDerechoEspecifico = float.Parse(item.CARTUNDE);
                }
                catch (Exception ex) { }
                i.UnidadDeclarada = item.CARTUNTDCL;
                i.UnidadEstadistica = item.CARTUNTEST;
                i.EstadoMercaderia = item.CARTUSO;

                i.DeclaracionCancelar = item.IDDTAPU;
                i.PosicionGatNaladisa = item.IESPNALGAT;
                i.PosicionArancelaria = item.IESPNCE;

                try
                {
                    i.AjusteDeducir = float.Parse(item.MARTAJUDED);
                }
                catch (Exception) { }
                try
                {
                    i.AjusteIncluir = float.Parse(item.MARTAJUINC);
                }
                catch (Exception) { }

                try
                {
                    i.MontoSeguro = float.Parse(item.MARTASS);
                }
                catch (Exception) { }
                try
                {
                    i.BaseImponibleDiv = float.Parse(item.MARTBASDIV);
                }
                catch (Exception) { }
                try
                {
                    i.BaseImponibleDol = float.Parse(item.MARTBASIMP);
                }
                catch (Exception) { }
                try
                {
                    i.CoeficienteDerechoInc = float.Parse(item.MARTCOEFIC);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFlete = float.Parse(item.MARTFLE);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFobDiv = float.Parse(item.MARTFOB);
                }
                catch (Exception) { }
                try
                {
                    i.MontoFobDol = float.Parse(item.MARTFOBDOL);
                }
                catch (Exception) { }
                try
                {
                    i.InsumosImportadosConsumo = float.Parse(item.MARTINSCON);
                }
                catch (Exception) { }
                try
                {
                    i.InsumosImportadosTemporarios = float.Parse(item.MARTINSTMP);
                }
                catch (Exception) { }
                try
                {
                    // Same dot-to-comma rebuild as the local variant: "7.25" is parsed as "7,25".
                    string[] numero = item.MARTUNITAR.Trim().Split('.');
                    float unitario = 0;
                    if (numero.Length > 1)
                    {
                        unitario = float.Parse(numero[0] + "," + numero[1]);
                    }
                    else
                    {
                        unitario = float.Parse(numero[0]);
                    }
                    i.PrecioUnitario = unitario;
                }
                catch (Exception e) { }

                i.NroItem = item.NARTEXT;
                i.NroItemCancelar = item.NARTAPU;
                try
                {
                    i.PesoNetoKgr = float.Parse(item.QARTKGRNET);
                }
                catch (Exception)
                { }
                try
                {
                    i.CantidadDeclarada = float.Parse(item.QARTUNTDCL);
                }
                catch (Exception) { }
                try
                {
                    i.CantidadEstadistica = float.Parse(item.QARTUNTEST);
                }
                catch (Exception) { }
                // IDDT, not NroDespacho, supplies the dispatch number for rows read from the
                // linked server.
                i.NroDespacho = item.IDDT;


                // Same insert-or-update rule as the local variant, keyed on IDDT, including a
                // non-numeric NARTEXT.
                if (item.IDDT != null && int.TryParse(item.NARTEXT, out int nroItem) && ItemDA.Seleccionar(item.IDDT, nroItem).Count() == 0 && Despacho_Caratula.DespachoDA.Existe(item.IDDT))
                    ItemDA.Insertar(i);
                else
                    ItemDA.Actualizar(i);

                // Sets FechaTransferido on the linked server's row over the same connection, after
                // the insert or update; an exception before this point leaves the row pending for
                // a later call.
                connection.Query("Update [192.168.2.186].PrivenexMOAServer.dbo.Rensatix_ART set FechaTransferido = GetDate() where ID = @ID", new { ID = item.ID });
            }
        }



        /// <summary>
        /// Reads every feed row on the linked server whose IDDT equals the given dispatch number,
        /// whether FechaTransferido is set or not, with no row limit.
        /// </summary>
        public static List<Rensatix_ART> GetItemsByNroDespachoRensatix_ART_186(string NroDespacho)
        {
            using var connection = new SqlConnection(ConnectionString.Despachos());
            return connection.Query<Rensatix_ART>("select * from [192.168.2.186].PrivenexMOAServer.dbo.Rensatix_ART where IDDT = @NroDespacho", new { NroDespacho = NroDespacho }).ToList();
        }

        /// <summary>
        /// Runs a stored procedure that lists the customs brokers with Rensatix_RET download enabled.
        /// The procedure takes no parameters.
        /// </summary>
        public static List<DespachanteDeclaracionCancelar> GetDespachantesRensatix_RETHabilitada()
        {
            using var connection = new SqlConnection(ConnectionString.Despachos());
            // Each result row is mapped by column name onto DespachanteDeclaracionCancelar; an
            // empty result gives an empty list.
            return connection.Query<DespachanteDeclaracionCancelar>("sp_GetDespachantesConDescargaRensatix_RET_Habilitada", null, commandType: CommandType.StoredProcedure).ToList();
        }

    
    }
}
