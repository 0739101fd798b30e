using System;

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Certification type with the code used for it in RENSATIX.
    /// </summary>
    public class TipoCertificacion
    {
        public string Id { get; set; }
        public string Nombre { get; set; }
        public string CodigoRensatix { get; set; }

        public int? ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
    }
}
