/*
 * Reads and writes the document rows of a dispatch item through SQL Server stored procedures, and
 * runs a batch pass that copies certificate-of-origin status onto the Item table. Each method
 * opens its own connection from the "DespachosContext" connection string and disposes it on exit,
 * so no connection or transaction spans two calls. Select, delete and insert go through Dapper
 * with anonymous parameter objects. Update builds a SqlParameter list and hands it to
 * BaseDatosUtils. ActualizarInformacionItem uses EsCertificadoOrigen to classify each pending
 * document's Codigo.
 */
using System;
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
    public static class ItemDocumentosDA
    {

        /// <summary>
        /// ToList runs inside the using block, so all rows are read before the connection is
        /// disposed; when the procedure returns no rows the caller gets an empty list.
        /// </summary>
        public static List<Item_Documentos> Seleccionar(string NroDespacho, string NroItem)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {

                // Dapper takes the parameter names from the anonymous object's property names, so
                // they must match the procedure's parameters NroDespacho and NroItem.
                return cn.Query<Item_Documentos>("SeleccionarItemDocumentos",
                     new { NroDespacho, NroItem }, commandType: CommandType.StoredProcedure).ToList();

            }
        }

        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Query is used only to run the procedure; any rows it returns are read and
                // discarded.
                cn.Query("EliminarItemDocumentos",
                    new {NroDespacho, NroItem },commandType: CommandType.StoredProcedure);
            }
        }

        public static void Insertar(Item_Documentos ItemDocumento)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // The six property names become the procedure's parameter names, so renaming a
                // model property changes the parameter sent.
                cn.Query("InsertarItemDocumentos",
                    new { ItemDocumento.NroDespacho , ItemDocumento.NroItem, ItemDocumento.NroLinea, ItemDocumento.Codigo, ItemDocumento.Referencia, ItemDocumento.Presencia },commandType: CommandType.StoredProcedure);
            }
        }

        public static void Actualizar(Item_Documentos ItemDocumento)
        {
            // Each value is wrapped as an input-only parameter; the names must match those of
            // ActualizarItemDocumentos.
            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = ItemDocumento.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NroItem", Value = ItemDocumento.NroItem, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = ItemDocumento.NroLinea, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Codigo", Value = ItemDocumento.Codigo, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Referencia", Value = ItemDocumento.Referencia, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Presencia", Value = ItemDocumento.Presencia, Direction = ParameterDirection.Input });


            // BaseDatosUtils holds its connection string in a static property, so it is assigned
            // immediately before each call that uses it.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarItemDocumentos", parametros, true);
        }


        /// <summary>
        /// Batch job with no arguments. Every pending document returned by the stored procedure
        /// sets the item's TieneCertificadoOrigen flag and is then stamped as transferred. If an
        /// item has several pending documents, the flag is 1 when any of them is a certificate.
        /// </summary>
        public static void ActualizarInformacionItem()
        {
            // One connection serves both the read of pending documents and every update issued in
            // the loop.
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {

                // ToList finishes reading the result set before any update runs on the same
                // connection, and keeps the list in memory so Any can search it for every
                // document.
                var Pendientes = cn.Query<Item_Documentos>("SeleccionarItemDocumentosPendientesTransferir",
                   null, commandType: CommandType.StoredProcedure).ToList();
                // Example: item 1 has pending documents A (not a certificate) and B (a
                // certificate); on both iterations Any finds B, so Item is set to 1 twice. Each
                // iteration scans the whole list, so the work grows with the square of the pending
                // count.
                foreach (Item_Documentos Documento in Pendientes)
                {

                    // Each document writes 1 or 0. The value is 1 when any pending document of
                    // the same item is a certificate, so a later non-certificate keeps the 1.
                    if(Pendientes.Any(d => d.NroDespacho == Documento.NroDespacho && d.NroItem == Documento.NroItem && EsCertificadoOrigen(d.Codigo)))
                        cn.Query("Update Item set TieneCertificadoOrigen = 1 where NroDespacho = @NroDespacho and NroItem = @NroItem",new { Documento.NroDespacho , Documento.NroItem});
                    else
                        cn.Query("Update Item set TieneCertificadoOrigen = 0 where NroDespacho = @NroDespacho and NroItem = @NroItem", new { Documento.NroDespacho, Documento.NroItem });

                    // The stamp covers every Item_Documentos row of the item, not just the current
                    // document, and uses the database server's clock; an item with several pending
                    // documents is stamped once per document.
                    cn.Query("Update Item_Documentos set TransferidoItem = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem",new {Documento.NroDespacho,Documento.NroItem});
                }
                
            }

        }

        /// <summary>
        /// Matching is case-insensitive and ignores surrounding whitespace: "  cert.origen/l "
        /// trims and upper-cases to "CERT.ORIGEN/L" and returns true. A null Codigo returns false.
        /// </summary>
        public static bool EsCertificadoOrigen(string Codigo)
        {

            if(Codigo != null)
            {

                // Each branch compares the whole normalized string, so a prefix never matches;
                // "CERTORIGEN-DUMP" and "CERTORIGEN-DUMPG" are separate entries and need their own
                // branches.
                if (Codigo.Trim().ToUpper() == "AAE-ACTACREDORIG")
                    return true;
                else if (Codigo.Trim().ToUpper() == "AJTEXTONALADI/SA")
                    return true;
                else if (Codigo.Trim().ToUpper() == "C.O.GARANTIZABLE")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CORIGTERMERCOSUR")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERLEGORIGENAFIP")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CORIG-INDIA-MERC")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGACE55/RA")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGACE35/RA")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERORIGACE55RA/L")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGLEY23018")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGEN-DUMPG")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGEN-DUMP")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIACE55RA/L")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGR763/L")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERT.ORIGEN/L")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERT.ORIG-305")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTIFIC.ORIGEN")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERT-ORIGEN-AAE")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGMERCOSUR")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CORIGACUERALADI")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGENACE14")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGENTEXTIL")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGPREFOTRO")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERT-ORIGEN-PROV")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CERTORIGTEXTGTIA")
                    return true;
                else if (Codigo.Trim().ToUpper() == "CORIG.L23018-DEF")
                    return true;
                else if (Codigo.Trim().ToUpper() == "DJ-ORIG-NOPREFER")
                    return true;
      
            }

            // Reached for a null Codigo and for any code not in the list above.
            return false;

        }

    }
}
