/*
 * Plain record holding a CuitImportador, NombreImportador, Domicilio, phone fields and email,
 * grouped under a CuitConsulta string. Every text property defaults to null.
 */
namespace privenex.simi.DAL.Entities
{
    public class MOA_CuitImportadores
    {
        public int Id { get; set; }
        public string CuitImportador { get; set; }
        public string NombreImportador { get; set; }
        public string CuitConsulta { get; set; }
        public string Domicilio { get; set; }
        public string Telefonos { get; set; }
        public string email { get; set; }
        public string CodigoTelefono { get; set; }
    }
}
