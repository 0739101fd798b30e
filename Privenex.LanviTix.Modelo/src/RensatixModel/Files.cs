/*
 * Plain record for a file: ID, name, string content and owner source ID.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel
{
    public class Files
    {

        public int FileID { get; set; }

        public string FileName { get; set; }

        public string FileContent { get; set; }

        public int OwnerSourceID { get; set; }

    }
}
