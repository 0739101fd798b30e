using System;

namespace Privenex.Despachos.Modelo.MOA
{
    /// <summary>
    /// Documents of a declaration from the query; Item is text, unlike the int item number in
    /// MOA_Vencimientos.
    /// </summary>
    public class MOA_Documentos
    {
        #region Campos MOA
        public int ID { get; set; }

        public string NroDespacho { get; set; }

        public string Item { get; set; }

        public string CodigoDocumento { get; set; }

        public string Descripcion { get; set; }

        public string Referencia { get; set; }

        public string Estado { get; set; }

        public string Presentacion { get; set; }

        public DateTime? FechaPresentacion { get; set; }

        public string PresenciaDocumento { get; set; }

        public string PresenciaReal { get; set; }

        #endregion

        public int IdUsuario { get; set; }

        public DateTime? FechaCreacion { get; set; }

        public DateTime? FechaModificado { get; set; }

    }

}
