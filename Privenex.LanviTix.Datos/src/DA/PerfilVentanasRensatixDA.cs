/*
 * Loads, inserts and deletes PerfilVentanasRensatix profiles. Seleccionar reads the profiles
 * through a stored procedure and then fills each profile's Respuestas from
 * RespuestaVentanaRensatixDA, passing along the flags for nested button and option data. Eliminar
 * clears the rows that refer to a profile before it removes the profile itself.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.LanviTix.Modelo.Model;
namespace Privenex.LanviTix.Datos.DA
{
    public static class PerfilVentanasRensatixDA
    {
        
        public static List<PerfilVentanasRensatix> Seleccionar(int? UserId = null, int? PerfilID = null, bool? IncluirRespuestasVentanaRensatix = null, bool? IncluirRespuestasBotonVentanaRensatix = null, bool? IncluirRespuestasOpcionVentanaRensatix = null)
        {
            var Resultado = new List<PerfilVentanasRensatix>();
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                Resultado = db.Query<PerfilVentanasRensatix>("PerfilVentanasRensatix_Seleccionar", new { UserId, PerfilID }, commandType: CommandType.StoredProcedure).ToList();
            }
            // This runs after the profile connection is disposed and makes one extra Seleccionar
            // call per profile. A null flag counts as true, so three profiles with the flag null
            // give three calls. When the flag is false, Respuestas is left untouched by this
            // method.
            foreach (var Perfil in Resultado)
            {
                if (IncluirRespuestasVentanaRensatix == null || IncluirRespuestasVentanaRensatix == true)
                    Perfil.Respuestas = RespuestaVentanaRensatixDA.Seleccionar(PerfilID: Perfil.ID, IncluirBotonVentanaRensatix: IncluirRespuestasBotonVentanaRensatix, IncluirOpcionVentanaRensatix: IncluirRespuestasOpcionVentanaRensatix);
            }
            return Resultado;
        }
        public static int Insertar(PerfilVentanasRensatix Perfil)
        {
            return GarneRen.General.BaseDatos.SQL.SqlUtils.Insertar(Perfil, ConnectionString.LanviTix());
			
        }
		
			
        public static void Eliminar(int PerfilID)
        {
            using (IDbConnection db = new SqlConnection(ConnectionString.LanviTix()))
            {
                // Order matters here. LanviTix_DDT references are set to null and
                // RespuestaVentanaRensatix rows are deleted before the profile row goes, so that
                // no row still points at it. The three statements run as separate commands with no
                // transaction around them.
                db.Query("update LanviTix_DDT set PerfilVentanasRensatixID = null where PerfilVentanasRensatixID = @PerfilID", new { PerfilID });
                db.Query("delete from RespuestaVentanaRensatix where PerfilVentanasRensatixID = @PerfilID", new { PerfilID });
                db.Query("delete from PerfilVentanasRensatix where ID = @PerfilID", new { PerfilID });
            }
        }
    }
}
