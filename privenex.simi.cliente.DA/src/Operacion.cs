/*
 * Operation entity and its state enum. The data-access methods persist these rows and load both
 * child collections eagerly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace privenex.simi.cliente.DA
{
    public class Operacion
    {
        public int Id { get; set; }
        public string Despacho { get; set; }
        public string NroTicket { get; set; }
        public string Observaciones { get; set; }
        public DateTime? FechaCreacion { get; set; }
        public string CuitImportador { get; set; }
        public string PathPdf { get; set; }
        public string PathArchivoAdicional { get; set; }
        public DateTime? FechaSubida { get; set; }
        public DateTime? FechaTicket { get; set; }
        public string ErrorAfip { get; set; }
        /// <summary>
        /// Nullable, so stored rows may lack a state; CrearOperacion always sets Pendiente.
        /// </summary>
        public EstadoOperacion? Estado { get; set; }        
        public string MensajeEstado { get; set; }

        /// <summary>
        /// Marked virtual, which allows lazy-loading proxies, but the readers here use Include
        /// because their contexts are disposed before the data is used.
        /// </summary>
        public virtual ICollection<DatosSYDELIA> DatosSYDELIA { get; set; }        
        public virtual ICollection<Error> Errores { get; set; }       
    }
    public enum EstadoOperacion
    {
        NoFueEnviada,
        Pendiente,
        Error,
        OK,
        PdfGenerado,
        ViajandoAAfip,
        // Names the client (privenex.simi.cliente) uses for the same states.
        Guardado = NoFueEnviada,
        /// <summary>
        /// Aliases share values, so a row saved as Procesando counts as Pendiente when pending rows
        /// are selected.
        /// </summary>
        Procesando = Pendiente,
        FinalizadoLocalmente = PdfGenerado
    }
}
