/*
 * Holds an operation type per company: its code and description, an optional default flag that is
 * null when unset, and the user and time of creation and last change.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class TipoOperacion : ICodDesc
    {
        public string EmpresaId { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public bool? PorDefecto { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}
