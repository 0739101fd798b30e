/*
 * Entity for one row of string data attached to an operation. An operation can own many such rows
 * through its DatosSYDELIA collection, linked by OperacionId.
 */
namespace privenex.simi.cliente.DA
{
    public class DatosSYDELIA
    {
        /// <summary>
        /// ModificarOperacion matches on Id: an incoming row whose Id is stored updates that row,
        /// and any other is inserted.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// By Entity Framework convention this is the foreign key to Operacion.Id; rows added
        /// through the collection get it filled in on save.
        /// </summary>
        public int OperacionId { get; set; }
        public string Anexo { get; set; }
        public string TelefonoImportador { get; set; }
        public string CodigoTelImportador { get; set; }
        public string DomicilioImportador { get; set; }
        public string CorreoImportador { get; set; }
        public string RazonSocialExportador { get; set; }
        public string DomicilioExportador { get; set; }
        public string PaisExportador { get; set; }
        public string Descripcion { get; set; }
        public string Calidad { get; set; }
        public string Medidas { get; set; }
        public string Cantidad_hojas { get; set; }
        public string Norma { get; set; }
        public string Organismo { get; set; }
        public string Certificado { get; set; }
        public string Denominacion_tecnicaycomercial { get; set; }
        public string Capellada { get; set; }
        public string Fondo { get; set; }
        public string Forro { get; set; }
        public string Cip { get; set; }
        public string Codigo_vin { get; set; }
        public string Comprobante_sisco { get; set; }
        public string Descrip_merca { get; set; }
        public string Compo_merca { get; set; }
        public string Chas { get; set; }
        public string Objeto_soc { get; set; }
        public string Domicilio_real { get; set; }
        public string Actividad { get; set; }
        public string Lcm { get; set; }
    }
}
