/*
 * Reads and writes ConversionLicencia rows. SeleccionarPendientes uses inline SQL, and Seleccionar
 * calls a stored procedure with an optional comma-joined list of despachante CUITs. Updates and
 * inserts go through SqlUtils. Eliminar combines a direct delete of ProcesoConversionLicencia rows
 * with a SqlUtils delete of the parent row.
 */
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Linq;
namespace Privenex.LanviTix.Datos.DA
{
    public static class ConversionLicenciaDA
    {

        /// <summary>
        /// Pending means no LanviTix_DDTID has been assigned yet and the EstadoConversionLicenciaID
        /// is something other than 3.
        /// </summary>
        public static List<ConversionLicencia> SeleccionarPendientes()
        {
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<ConversionLicencia>("Select * from ConversionLicencia where LanviTix_DDTID is null and EstadoConversionLicenciaID <> 3").ToList();
        }

        public static List<ConversionLicencia> Seleccionar(int? ID = null, int? EstadoConversionLicenciaID = null, string NroDespacho = null, List<string> CuitsDespachantes = null)
        {
            // The list is joined before the connection opens. For ["20111", "30222"] the procedure
            // receives "20111,30222", and a null or empty list sends null.
            string CuitsDespachantesCommaSeparated = null;
            if (CuitsDespachantes != null && CuitsDespachantes.Count > 0)
            {
                CuitsDespachantesCommaSeparated = string.Join(",", CuitsDespachantes);
            }
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                return Conn.Query<ConversionLicencia>("ConversionLicenciaDA_Seleccionar", new { ID, EstadoConversionLicenciaID, NroDespacho, CuitsDespachantesCommaSeparated }, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
        }

        public static void Modificar(ConversionLicencia ConversionLicencia)
        {
            SqlUtils.Modificar(ConversionLicencia, ConnectionString.LanviTix());
        }

        public static void Insertar(ConversionLicencia ConversionLicencia)
        {
            SqlUtils.Insertar(ConversionLicencia, ConnectionString.LanviTix());
        }

        public static void Eliminar(int? ConversionLicenciaID = null)
        {
            // Rows in ProcesoConversionLicencia that reference this ID are deleted first, before
            // the ConversionLicencia row itself is looked up and removed.
            using (var Conn = new System.Data.SqlClient.SqlConnection(ConnectionString.LanviTix()))
                Conn.Query("delete from ProcesoConversionLicencia where ConversionLicenciaID = @ConversionLicenciaID", new { ConversionLicenciaID });

            var Archivo = Seleccionar(ID: ConversionLicenciaID).FirstOrDefault();
            SqlUtils.Eliminar(Archivo, ConnectionString.LanviTix());
        }
    }
}
