/*
 * Moves the complementary-information rows of a despacho between the database and model objects,
 * and copies selected coded values from those rows onto the Despacho table. The select, delete and
 * update methods go through BaseDatosUtils, whose static ConnectionString is assigned from the
 * DespachosContext entry right before each stored procedure call. The existence checks, the insert
 * and the transfer routines open their own SqlConnection and use Dapper instead. Two transfer
 * routines fetch pending rows per code, write each value onto Despacho and stamp the source rows
 * with GETDATE(). A third rewrites embarkation dates through a stored procedure, and in all three
 * each failure is logged while the loop continues.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using GarneRen.General;
using Dapper;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoInformacionComplementariaDA
    {
        /// <summary>
        /// The procedure is called with NroDespacho, and each row of its first result table becomes
        /// an item carrying Codigo, Valor and SufijoDatoComp; NroDespacho and NroLinea stay unset
        /// on the returned items. Tables[0] is read directly, so the procedure must return at least
        /// one result set.
        /// </summary>
        public static List<Despacho_InformacionComplementaria> Seleccionar(string NroDespacho = null, string Codigo = null, string SufijoDatoComp = null)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            // ConnectionString is a static member of BaseDatosUtils, so it is assigned here before
            // EjecutarStoredProcedure, the same way every other BaseDatosUtils call in these
            // classes does.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet RetVal = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoInformacionComplementaria", parametros, true);

            var InformacionComplementaria = new List<Despacho_InformacionComplementaria>();
            foreach (DataRow rw in RetVal.Tables[0].Rows)
            {
                var item = new Despacho_InformacionComplementaria();
                // A NULL column comes back as DBNull, whose ToString() is an empty string, so
                // missing values reach the model as "" rather than null.
                item.Codigo = rw["Codigo"].ToString();
                item.Valor = rw["Valor"].ToString();
                item.SufijoDatoComp = rw["SufijoDatoComp"].ToString();
                InformacionComplementaria.Add(item);
            }
            return InformacionComplementaria;
        }
        /// <summary>
        /// Counts the despacho's rows and returns true when the count is above zero; FirstOrDefault
        /// turns an empty result into 0. The connection comes from ConnectionString.Despachos(),
        /// not from the DespachosContext entry used by the other methods.
        /// </summary>
        public static Boolean Existe(string NroDespacho)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.Despachos()))
            {
                if (db.Query<int>(@"Select count(*) from Despacho_InformacionComplementaria where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }).FirstOrDefault() > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same count check narrowed to one Codigo: for example, it is true when the despacho
        /// already has a row whose Codigo is "NRO.REF.INTERNA".
        /// </summary>
        public static Boolean ExisteCodigo(string NroDespacho, string Codigo)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.Despachos()))
            {
                if (db.Query<int>(@"Select count(*) from Despacho_InformacionComplementaria where NroDespacho = @NroDespacho and Codigo =@Codigo", new { NroDespacho = NroDespacho, Codigo = Codigo }).FirstOrDefault() > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both next-line helpers delegate to GeneralDA with this table's name; the Int variant
        /// below also returns a string.
        /// </summary>
        public static string ObtenerProximoNroLinea(string NroDespacho)
        {
            return GeneralDA.ObtenerProximoNroLinea("Despacho_InformacionComplementaria", NroDespacho);
        }
        public static string ObtenerProximoNroLineaInt(string NroDespacho)
        {
            return GeneralDA.ObtenerProximoNroLineaInt("Despacho_InformacionComplementaria", NroDespacho);
        }
        /// <summary>
        /// Se Elminan todas las Lineas
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoInformacionComplementaria", parametros, true);
        }
        /// <summary>
        /// Se Inserta la Linea pasada por Parametro
        /// </summary>
        /// <param name="InformacionComplementaria"></param>
        public static void Insertar(Despacho_InformacionComplementaria InformacionComplementaria)
        {
            using (IDbConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Dapper maps each property of the anonymous object to a procedure parameter of
                // the same name, so renaming a property changes the parameter that is sent. Dapper
                // opens the closed connection for the call, and the using block disposes it.
                cnn.Query(@"InsertarDespachoInformacionComplementaria", new { Codigo = InformacionComplementaria.Codigo, NroLinea=InformacionComplementaria.NroLinea, Valor = InformacionComplementaria.Valor, SufijoDatoComp = InformacionComplementaria.SufijoDatoComp, NroDespacho = InformacionComplementaria.NroDespacho }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Se Actualiza la Linea indicada por NroLinea
        /// </summary>
        /// <param name="InformacionComplementaria"></param>
        public static void Actualizar(Despacho_InformacionComplementaria InformacionComplementaria)
        {
            // All five values are sent as plain inputs, so the caller must fill NroDespacho and
            // NroLinea as well as the new Codigo, Valor and SufijoDatoComp.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "Codigo", Value = InformacionComplementaria.Codigo, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = InformacionComplementaria.NroLinea, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Valor", Value = InformacionComplementaria.Valor, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "SufijoDatoComp", Value = InformacionComplementaria.SufijoDatoComp, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = InformacionComplementaria.NroDespacho, Direction = ParameterDirection.Input });

            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoInformacionComplementaria", parametros, true);
        }
        /// <summary>
        /// Se Actualizan los datos de la caratula desde la Informacion Complementaria pendiente de transferir
        /// </summary>
        public static void ActualizarInformacionCaratula()
        {
            using (IDbConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each code maps to one Despacho column: FEMB-ORIGEN goes to FechaEmbarque,
                // NRO.REF.INTERNA to InformacionComplementaria_NroReferenciaInterna, and
                // FECHA-CIERRE-VTA to fechacierrevta.
                var codigosToSave = new List<string>();
                codigosToSave.Add("FEMB-ORIGEN");
                codigosToSave.Add("NRO.REF.INTERNA");
                codigosToSave.Add("FECHA-CIERRE-VTA");
                foreach (string item in codigosToSave)
                {
                    // The outer try catches a failure of the selecting procedure for one code,
                    // logs it, and moves on to the next code.
                    try
                    {

                        // ToList reads every pending row before any update runs, so the later
                        // commands on the same connection never overlap an open reader.
                        foreach (var Info in cnn.Query<Despacho_InformacionComplementaria>(@"SeleccionarInformacionComplementariaPendientesTransferirDespacho", new { Codigo = item }, commandType: CommandType.StoredProcedure).ToList())
                        {
                            // The inner try isolates one row. After the switch, the stamp marks
                            // every row with this NroDespacho and Codigo as transferred. If
                            // parsing or an update throws, the stamp for that row is skipped, the
                            // error is logged, and the next row is processed.
                            try
                            {
                                switch (item)
                                {
                                    case "FEMB-ORIGEN":
                                        // Dates are day-month-year with '-' or '/' as separators.
                                        // For example, "05-03-2021" becomes "05/03/2021" and
                                        // splits into Dia1 "05", Mes "03" and Anio "2021", which
                                        // gives 5 March 2021. Fewer than three parts, non-numeric
                                        // parts or an impossible date all throw and fall to the
                                        // inner catch.
                                        Info.Valor = Info.Valor.ToString().Replace('-', '/');
                                        string[] fechaEmb = Info.Valor.ToString().Split('/');
                                        string Dia1 = fechaEmb[0];
                                        string Mes = fechaEmb[1];
                                        string Anio = fechaEmb[2];
                                        // A year that starts with '0', such as "0000", counts as
                                        // no date: Despacho is left unchanged, but the row is
                                        // still stamped as transferred. An empty year part makes
                                        // Substring throw instead.
                                        if (Anio.Substring(0, 1) != "0")
                                        {
                                            var fechaEmbar = new DateTime(Int32.Parse(Anio), Int32.Parse(Mes), Int32.Parse(Dia1));
                                            cnn.Query(@"Update Despacho set FechaEmbarque = @FechaEmbarque where NroDespacho = @NroDespacho", new { FechaEmbarque = fechaEmbar, NroDespacho = Info.NroDespacho });
                                        }
                                        break;
                                    case "NRO.REF.INTERNA":
                                        // Valor is copied verbatim, with no parsing or validation.
                                        cnn.Query(@"update Despacho set InformacionComplementaria_NroReferenciaInterna = @NroReferenciaInterna where NroDespacho = @NroDespacho", new { NroReferenciaInterna = Info.Valor, NroDespacho = Info.NroDespacho });
                                        break;
                                    case "FECHA-CIERRE-VTA":
                                        // Uses the same day/month/year split and the same
                                        // zero-year rule as FEMB-ORIGEN, writing the result to
                                        // fechacierrevta.
                                        Info.Valor = Info.Valor.ToString().Replace('-', '/');
                                        string[] fecha = Info.Valor.ToString().Split('/');

                                        string Dia2 = fecha[0];
                                        string Mes1 = fecha[1];
                                        string Anio1 = fecha[2];
                                        if (Anio1.Substring(0, 1) != "0")
                                        {
                                            var fechaCierreVta = new DateTime(Int32.Parse(Anio1), Int32.Parse(Mes1), Int32.Parse(Dia2));
                                            cnn.Query(@"update Despacho set fechacierrevta = @fechacierrevta where NroDespacho = @NroDespacho", new { fechacierrevta = fechaCierreVta, NroDespacho = Info.NroDespacho });
                                        }
                                        break;
                                    default:
                                        break;
                                }

                                //en todos los casos donde seteo un dato, marco que fue transferido.
                                cnn.Query(@"update Despacho_InformacionComplementaria set TransferidoDespacho = GETDATE() where NroDespacho = @NroDespacho and Codigo = @Codigo", new { NroDespacho = Info.NroDespacho, Codigo = item });

                            }
                            catch (Exception ex)
                            {
                                // Only this row's error is logged, with its message and full text,
                                // and processing continues with the next row.
                                LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());

                            }
                        }

                    }
                    catch (Exception Ex)
                    {
                        LogsUtils.Loguear(Ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, Ex.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Follows the same pattern as ActualizarInformacionCaratula, but reads item-level rows for
        /// the single code DATO-COMPRADOR and stamps TransferidoItem on
        /// Item_InformacionComplementaria.
        /// </summary>
        public static void ActualizarInformacionCaratulaDesdeItemsInformacionComplementaria()
        {
            using (IDbConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                var codigosToSave = new List<string>();
                codigosToSave.Add("DATO-COMPRADOR");
                foreach (string item in codigosToSave)
                {
                    try
                    {

                        // When several pending rows share a NroDespacho, each one overwrites
                        // DatoComprador in turn, so the value of the last row read is the one that
                        // remains.
                        foreach (var Info in cnn.Query<Item_InformacionComplementaria>(@"SeleccionarInformacionComplementariaPendientesTransferirItem", new { Codigo = item }, commandType: CommandType.StoredProcedure).ToList())
                        {
                            // A failed update skips the TransferidoItem stamp for that row and is
                            // logged by the inner catch; otherwise the stamp covers every item row
                            // with this NroDespacho and Codigo.
                            try
                            {
                                switch (item)
                                {
                                    case "DATO-COMPRADOR":
                                        cnn.Query(@"update Despacho set DatoComprador = @DatoComprador where NroDespacho = @NroDespacho", new { DatoComprador = Info.Valor, NroDespacho = Info.NroDespacho });
                                        break;
                                }

                                //en todos los casos donde seteo un dato, marco que fue transferido.
                                cnn.Query(@"update Item_InformacionComplementaria set TransferidoItem = GETDATE() where NroDespacho = @NroDespacho and Codigo = @Codigo", new { NroDespacho = Info.NroDespacho, Codigo = item });

                            }
                            catch (Exception ex)
                            {
                                LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, ex.ToString());

                            }
                        }

                    }
                    catch (Exception Ex)
                    {
                        LogsUtils.Loguear(Ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, Ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The pending rows are loaded on a connection that is closed before processing starts.
        /// Each date is then written through the ActualizarFechaEmbarque procedure on a fresh
        /// connection per row, and no transfer stamp is written.
        /// </summary>
        public static void ActualizarFechasEmbarqueDespacho()
        {
            List<Despacho_InformacionComplementaria> fechasEmbarque = new List<Despacho_InformacionComplementaria>();
            using (IDbConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                fechasEmbarque = cnn.Query<Despacho_InformacionComplementaria>(@"SeleccionarFechasEmbarquePendientes", commandType: CommandType.StoredProcedure).ToList();
            }
            LogsUtils.Loguear("Actualizando " + fechasEmbarque.Count + " Fechas", GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Informacion);
            foreach (var item in fechasEmbarque)
            {
                try
                {
                    // Uses the same day/month/year split as above, but without the zero-year
                    // check: a year such as "0000" makes the DateTime constructor throw, so that
                    // row is logged and skipped.
                    item.Valor = item.Valor.ToString().Replace('-', '/');
                    string[] fechaEmb = item.Valor.ToString().Split('/');
                    string Dia1 = fechaEmb[0];
                    string Mes = fechaEmb[1];
                    string Anio = fechaEmb[2];

                    var fechaEmbar = new DateTime(Int32.Parse(Anio), Int32.Parse(Mes), Int32.Parse(Dia1));
                    using (IDbConnection cnn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                    {
                        cnn.Query(@"ActualizarFechaEmbarque", new { NroDespacho = item.NroDespacho, FechaEmbarque = fechaEmbar }, commandType: CommandType.StoredProcedure);
                    }
                }
                catch (Exception Ex)
                {
                    // Each row's failure is logged on its own, and the loop continues with the
                    // next row.
                    LogsUtils.Loguear(Ex.ToString(), GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error, Ex.Message);
                }               
            }            
        }
    }
}
