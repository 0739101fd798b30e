/*
 * Writes benefit lines of a dispatch item through two stored procedures, each call opening its own
 * connection from the DespachosContext connection string. Eliminar removes the lines of one
 * dispatch and item number; Insertar sends a single line with its concept, payment authorization
 * and amount.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Items
{
    public static class ItemBeneficiosDA
    {
        public static void Eliminar(string NroDespacho, int NroItem)
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            // Query runs the procedure and any rows it returns are dropped; the using declaration
            // disposes the connection when the method returns.
            connection.Query("EliminarItemBeneficios", new { NroDespacho = NroDespacho, NroItem = NroItem }, commandType: CommandType.StoredProcedure);
        }

        public static void Insertar(Item_Beneficios ItemBeneficios)
        {
            using var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString);
            connection.Query("InsertarItemBeneficios", new { NroDespacho = ItemBeneficios.NroDespacho, NroItem = ItemBeneficios.NroItem, NroLinea = ItemBeneficios.NroLinea, AutPago = ItemBeneficios.AutPago, CodigoConcepto = ItemBeneficios.CodigoConcepto, MontoBenef = ItemBeneficios.MontoBenef }, commandType: CommandType.StoredProcedure);
        }
    }
}
