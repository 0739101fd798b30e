/*
 * Keeps the LanviTix_CCM rows of a despacho: single-row insert, lookup, bulk delete, and Cargar,
 * which replaces the row for one item. Cargar reads the despacho header, deletes the item's
 * current row, and, when the value is not blank and the item exists in LanviTix_ART, builds a new
 * row and saves it through Insertar. Items are matched by casting NART to int and comparing it
 * with the item number.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.DA.Despacho
{
    public static class Despacho_DocumentosPresentar_CCM_DA
    {
        public static void Insertar(LanviTix_CCM Rensatix_CCM)
        {
            SqlUtils.Insertar(Rensatix_CCM, ConnectionString.LanviTix());
        }

        public static LanviTix_CCM Seleccionar(int DespachoID, int Item)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // FirstOrDefault returns null when the despacho has no row for the item.
            return db.Query<LanviTix_CCM>("Select * from LanviTix_CCM where LanviTix_DDTID = @DespachoID and cast(NART as int) = @Item", new { DespachoID, Item }).FirstOrDefault();

        }

        public static void EliminarPorDespacho(int DespachoID)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            db.Query("delete from LanviTix_CCM where LanviTix_DDTID = @DespachoID", new { DespachoID });
        }

        public static void Cargar(int DespachoID, int Item, string Valor)
        {
            using IDbConnection db = new SqlConnection(ConnectionString.LanviTix());

            // Without the despacho header nothing is deleted or inserted; its IDDT is copied into
            // the new row.
            LanviTix_DDT Rensatix_DDT = db.Query<LanviTix_DDT>("select * from LanviTix_DDT where ID = @DespachoID", new { DespachoID }).FirstOrDefault();

            if (Rensatix_DDT != null)
            {
                // The old row is deleted before Valor is checked, so a null or whitespace value
                // leaves the item with no entry.
                db.Query("delete from LanviTix_CCM where LanviTix_DDTID = @DespachoID and cast(NART as int) = @Item", new { DespachoID, Item });

                //LEIDO CODIGO DE DECLARACIÓN
                if (Valor != null && Valor.Trim() != string.Empty)
                {
                    // If the item is missing from LanviTix_ART, no new row is written, although
                    // the old one is already gone.
                    LanviTix_ART Rensatix_ART = db.Query<LanviTix_ART>("Select * from LanviTix_ART where cast(NART as int) = @Item and LanviTix_DDTID = @DespachoID", new { DespachoID, Item }).FirstOrDefault();

                    if (Rensatix_ART != null)
                    {

                        LanviTix_CCM CCM = new();

                        CCM.LanviTix_DDTID = DespachoID;
                        CCM.CCCM = "DCEXP";
                        CCM.DESARROLLO = 1;
                        CCM.IDDT = Rensatix_DDT.IDDT;
                        CCM.MCCM = Valor;
                        CCM.NART = Item;

                        // The origin code sets the padding of CCCMNART: with '225' or '221', item
                        // 7 becomes '0007'; with any other code, '000000000007'.
                        if (Rensatix_ART.CARTPAYORI.Trim() == "225")
                            CCM.CCCMNART = Item.ToString("0000");
                        else if (Rensatix_ART.CARTPAYORI.Trim() == "221")
                            CCM.CCCMNART = Item.ToString("0000");
                        else
                            CCM.CCCMNART = Item.ToString("000000000000");

                        // Insertar is given the connection string through SqlUtils, not the db
                        // connection opened above.
                        Insertar(CCM);
                    }



                }




            }


        }
    }
}
