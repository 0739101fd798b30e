/*
 * Resolves a group ID by trying, in order, the user's group, the despachante's group, the lowest
 * group ID in Grupos and finally 1, each lookup on its own connection.
 */
using Privenex.LanviTix.Modelo.RensatixModel;
using Dapper;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class GruposDA
    {
        public static int ObtenerGrupo(string CuitDespachante, int? UserId)
        {
            int? GroupId = null;

            if (UserId != null)
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
                {
                    // With int? as the type, FirstOrDefault gives null when the user has no row,
                    // which lets the next lookup run.
                    GroupId = conn.Query<int?>("Select GrupoID from GruposUsuarios where UserId = @UserId", new { UserId = UserId }).FirstOrDefault();
                }
            }
            if (GroupId == null)
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
                {
                    GroupId = conn.Query<int?>("Select GrupoID from GruposDespachantes where CuitDespachante = @CuitDespachante", new { CuitDespachante = CuitDespachante }).FirstOrDefault();
                }
            }
            if (GroupId == null)
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
                {
                    // Falls back to the lowest existing group ID.
                    GroupId = conn.Query<int?>("Select ID from Grupos order by ID asc", null).FirstOrDefault();
                }
            }
            if (GroupId == null)
            {
                // Reached only when the Grupos table has no rows.
                GroupId = 1;
            }

            return GroupId.Value;
        }
    }
}
