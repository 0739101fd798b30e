/*
 * Reads and writes the document rows of a dispatch in the Despacho_Documentos table, and copies
 * some of them into the Despacho table. Each method opens its own connection from the
 * "DespachosContext" connection string, either through Dapper or through the static BaseDatosUtils
 * helper. BaseDatosUtils must have its ConnectionString set before each stored-procedure call.
 * ActualizarInformacionCaratula finds documents whose TransferidoDespacho is still null, writes
 * their references into Despacho columns, and then stamps those rows with the current date.
 * ActualizarListaDocumentosDespacho rebuilds a summary text of a dispatch's documents and hands it
 * to DespachoDA.
 */
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Data;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoDocumentoDA
    {
        #region METODOS

        /// <summary>
        /// Metodo para seleccionar los documentos de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        /// <returns></returns>
        public static List<Despacho_Documentos> Seleccionar(string NroDespacho=null,string Codigo =null)
        {
            using(IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Both values are bound as parameters and compared with "=". A null argument
                // therefore compares with NULL, which under SQL Server's default ANSI_NULLS
                // setting matches no row.
                return Cnx.Query<Despacho_Documentos>("select * from Despacho_Documentos where NroDespacho = @NroDespacho and Codigo = @Codigo", new { NroDespacho,Codigo }).ToList();
            }
        }

        /// <summary>
        /// Metodo para seleccionar los documentos de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        /// <returns></returns>
        public static List<Despacho_Documentos> Seleccionar(string NroDespacho=null)
        {
            // A call with only a dispatch number binds to this overload rather than the
            // two-parameter one, because C# prefers the overload that needs no default value
            // filled in.
            using (IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
                return Cnx.Query<Despacho_Documentos>("SeleccionarDespachoDocumentos", new { NroDespacho }, commandType: CommandType.StoredProcedure).ToList();
        }

        public static string ObtenerProximoNroLinea(string NroDespacho)
        {
            // The work is delegated to GeneralDA with this table's name, so the next line number
            // is computed for Despacho_Documentos rows of the given dispatch.
            return GeneralDA.ObtenerProximoNroLinea("Despacho_Documentos", NroDespacho);
        }

        /// <summary>
        /// Metodo para eliminar los documentos de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            //Lista de Parametros
            List<SqlParameter> parametros = new List<SqlParameter>();            
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            // BaseDatosUtils keeps its connection string in static state, so it is assigned right
            // before every stored-procedure call that uses it.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoDocumentos", parametros);
        }

        /// <summary>
        /// Metodo para insertar un documento en un despacho
        /// </summary>
        /// <param name="Documentos"></param>
        public static void Insertar(Despacho_Documentos Documentos)
        {
            // Dapper opens the closed connection for the call and closes it again; the using block
            // disposes it afterwards.
            using (IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // NroDespacho is trimmed before the insert, so Trim throws if the document has no
                // dispatch number.
                Cnx.Query("InsertarDespachoDocumento"
                        ,new
                        {
                            NroLinea = Documentos.NroLinea,
                            NroDespacho = Documentos.NroDespacho.Trim(),
                            Codigo = Documentos.Codigo,
                            Referencia = Documentos.Referencia,
                            Presencia = Documentos.Presencia
                        }
                    , commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Metodo para actualizar un documento del despacho
        /// </summary>
        /// <param name="Documentos"></param>
        public static void Actualizar(Despacho_Documentos Documentos)
        {
            //Lista de Parametros
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroLinea", Value = Documentos.NroLinea, Direction = ParameterDirection.Input });
            // The dispatch number is trimmed the same way as in Insertar, so the key sent here
            // matches the stored one.
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = Documentos.NroDespacho.Trim(), Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Codigo", Value = Documentos.Codigo, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Referencia", Value = Documentos.Referencia, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter { ParameterName = "Presencia", Value = Documentos.Presencia, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoDocumento", parametros);
        }

        /// <summary>
        /// Metodo para seleccionar los documentos que no se han actualizado a la factura
        /// </summary>
        /// <returns></returns>
        public static List<Despacho_Documentos> SeleccionarPendientesActualizarFactura()
        {
            using(IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // This returns at most 5000 commercial-invoice rows that have not been stamped
                // yet. ActualizarInformacionCaratula sets TransferidoDespacho on those rows once
                // their references are copied.
                return Cnx.Query<Despacho_Documentos>("Select top 5000 * from Despacho_Documentos where Codigo = 'FACTURACOMERCIAL' and TransferidoDespacho is null").ToList();
            }
        }

        /// <summary>
        /// Accumulates, per dispatch number, the joined references of its commercial-invoice
        /// documents before they are written to Despacho.
        /// </summary>
        public class DespachoFactura
        {
            #region PROPIEDADES
            public string NroDespacho { get; set; }
            /// <summary>
            /// Starts as null, and each new reference is appended after a " | " separator.
            /// </summary>
            public string Facturas { get; set; }
            #endregion PROPIEDADES

            #region METODOS
            #endregion METODOS
        }

        /// <summary>
        /// Metodo para actualizar la informacion de la caratula
        /// </summary>
        public static void ActualizarInformacionCaratula()
        {
            //parametros
            List<string> codigos = new List<string>();
            // Only these two document codes are transferred to the dispatch header, one pass each.
            codigos.Add("FACTURACOMERCIAL");
            codigos.Add("NRO.DECLAR-TLR1");
            // One connection serves every query in both passes.
            using(IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                foreach(var codigo in codigos)
                {
                    // Each code has its own try, so an error while handling one code is logged and
                    // the next code is still processed.
                    try
                    {

                        //seleccionar los documentos pendientes de transferir al despacho
                        List<Despacho_Documentos> despachosDocumentos = Cnx.Query<Despacho_Documentos>("SeleccionarDocumentosPendientesTransferirDespacho", new
                        {
                            Codigo = codigo
                        },commandType:CommandType.StoredProcedure).ToList();
                        List<DespachoFactura> despachoFactura = new List<DespachoFactura>();

                        //armar las facturas
                        foreach(Despacho_Documentos documento in despachosDocumentos)
                        {
                            // Only commercial invoices are grouped here; rows with other codes
                            // pass through this loop untouched.
                            if (documento.Codigo == "FACTURACOMERCIAL")
                            {
                                // This is a linear search for an existing group with the same
                                // dispatch number; the first match is used.
                                DespachoFactura fac = despachoFactura.Where(D => D.NroDespacho == documento.NroDespacho).FirstOrDefault();
                                if (fac==null)
                                {
                                    fac = new DespachoFactura();
                                    fac.NroDespacho = documento.NroDespacho;
                                    despachoFactura.Add(fac);
                                }
                                // The separator is added only when text is already there. For
                                // example, references "A1" then "B2" for one dispatch give "A1 |
                                // B2".
                                if (fac.Facturas != "" && fac.Facturas != null)
                                {
                                    fac.Facturas += " | ";
                                }
                                // Concatenating with a null Facturas yields just the reference, so
                                // the first one needs no special case.
                                fac.Facturas = fac.Facturas+documento.Referencia;
                            }
                        }

                        //actualizar la informacion factura comercial

                        foreach(var fac in despachoFactura)
                        {
                            // Overwrites FacturaComercial on the dispatch with the joined text
                            // built above.
                            Cnx.Query("update Despacho SET FacturaComercial = @Factura where NroDespacho = @NroDespacho", new { Factura = fac.Facturas, NroDespacho = fac.NroDespacho });
                            // Stamps every FACTURACOMERCIAL row of that dispatch with the server
                            // date, so they are not selected as pending again.
                            Cnx.Query("update Despacho_Documentos SET TransferidoDespacho = GetDate() where NroDespacho = @NroDespacho and Codigo = 'FACTURACOMERCIAL' ", new { NroDespacho = fac.NroDespacho });
                        }

                        //actualizar los otros documentos
                        foreach(Despacho_Documentos documento in despachosDocumentos)
                        {
                            try
                            {
                                
                                // Invoices were already written per dispatch above, so this pass
                                // skips them.
                                if (codigo == "FACTURACOMERCIAL")
                                {
                                    continue;
                                }
                                // Each document overwrites the column, so when a dispatch has
                                // several such documents, the last one processed is what remains.
                                if(codigo == "NRO.DECLAR-TLR1")
                                {
                                    //actualizar el despacho
                                    Cnx.Query("Update Despacho set Documentos_NroDeclaracionTLR1 = @NroDeclaracionTLR1 where NroDespacho = @NroDespacho", new {
                                        NroDeclaracionTLR1 = documento.Referencia,
                                        NroDespacho = documento.NroDespacho
                                    });

                                    // Stamps every row of this code for the dispatch, not only the
                                    // current document.
                                    Cnx.Query("update Despacho_Documentos set TransferidoDespacho = GETDATE() where NroDespacho = @NroDespacho and Codigo = @Codigo", new { NroDespacho = documento.NroDespacho,Codigo = codigo });

                                }



                            }
                            catch(Exception ex)
                            {
                                // A failure on one document is logged, and the loop moves on to
                                // the next document.
                                LogsUtils.Loguear(ex.Message,GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.EXCEPTION,ex.ToString());
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors from selecting or grouping for this code land here and are
                        // logged, and the next code still runs.
                        LogsUtils.Loguear(ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.EXCEPTION, ex.ToString());
                    }
                }



            }
        }


        /// <summary>
        /// Metodo para actualizar la lista de documentos de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void ActualizarListaDocumentosDespacho(string NroDespacho)
        {
            //Consultar los documentos del despacho
            List<Despacho_Documentos> documentos = Seleccionar(NroDespacho);
            // Starting at null means no separator goes before the first entry; a dispatch with no
            // documents passes null on.
            string listaDocumentos = null;

            // Two documents give "C1 - R1 - P1<br/>C2 - R2 - P2", with entries in the order the
            // stored procedure returns them.
            foreach (var doc in documentos)
            {
                if (listaDocumentos != null)
                {
                    listaDocumentos += "<br/>";
                }
                listaDocumentos += doc.Codigo + " - " + doc.Referencia + " - " + doc.Presencia;
            }
            // The built text, or null, replaces the dispatch's document list through DespachoDA.
            DespachoDA.ActualizarDocumentosDespacho(NroDespacho, listaDocumentos);
        }

        #endregion METODOS
    }
}
