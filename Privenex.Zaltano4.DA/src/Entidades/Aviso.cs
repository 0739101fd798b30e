/*
 * Holds a notice tied to a catalog article through the customer, company, catalog, article code,
 * subregime, NCM and origin country, together with its text and type. TextoAvisoId and TipoAvisoId
 * are string keys that sit beside Texto and NombreTipo. Nothing in the class keeps each pair
 * consistent.
 */
using System;

namespace Privenex.Zaltano4.Entidades
{
    public class Aviso
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string CatalogoId { get; set; }
        public string CodigoArticulo { get; set; }
        public string CodigoSubregimen { get; set; }
        public string Ncm { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string TextoAvisoId { get; set; }
        public string Texto { get; set; }
        public string TipoAvisoId { get; set; }
        public string NombreTipo { get; set; }

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
