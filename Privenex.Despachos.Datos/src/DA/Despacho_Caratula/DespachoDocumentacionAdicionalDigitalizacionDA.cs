/*
 * Reads and adds the extra digitized documentation rows attached to a dispatch number. Reads go
 * through a Dapper stored-procedure call and writes go through the DespachosContext Entity
 * Framework context, with each call opening and disposing its own connection or context.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoDocumentacionAdicionalDigitalizacionDA
    {
        public static List<Despacho_DocumentacionAdicionalDigitalizacion> Seleccionar(string NroDespacho)
        {
            using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // ToList loads all the rows before the using block disposes the connection.
                return db.Query<Despacho_DocumentacionAdicionalDigitalizacion>("SeleccionarDocumentacionAdicional", new { NroDespacho }, commandType: CommandType.StoredProcedure).ToList(); ;
            }
        }

        public static void Insertar(Despacho_DocumentacionAdicionalDigitalizacion DocumentacionAdicional)
        {
            using (DespachosContext ctx = new DespachosContext())
            {
                // A row is saved only when no row with the same NroDespacho and SIGEA pair exists,
                // so a repeated call returns without error or change.
                if (!ctx.Despacho_DocumentacionesAdicionalesDigitalizacion.Any(D => D.NroDespacho == DocumentacionAdicional.NroDespacho && D.SIGEA == DocumentacionAdicional.SIGEA))
                {
                    ctx.Despacho_DocumentacionesAdicionalesDigitalizacion.Add(DocumentacionAdicional);
                    ctx.SaveChanges();
                }
            }
        }
    }
}
