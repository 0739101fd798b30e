/*
 * Inserts a row into the Files table of the Robot database and returns its new identity value.
 */
using Privenex.LanviTix.Modelo.RensatixModel;
using Dapper;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.LanviTix.Datos.RensatixDA
{
    public static class FilesDA
    {
        public static int Insertar(Files Files)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString.Robot()))
            {
                // SCOPE_IDENTITY runs in the same batch as the insert, so the ID returned belongs
                // to this row.
                return conn.Query<int>("insert into Files(FileName,FileContent,OwnerSourceID)values(@FileName,@FileContent,@OwnerSourceID);SELECT CAST(SCOPE_IDENTITY() as int)", new { FileName = Files.FileName, FileContent = Files.FileContent, OwnerSourceID = Files.OwnerSourceID }).FirstOrDefault();
            }
        }
    }
}
