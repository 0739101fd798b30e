using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    // Representa una carátula de Selderix con sus artículos, avonimpo y avonexpo (operaciones como importación)

    [Table("CaratulaSelderix")]
    public class CaratulaSelderix
    {
        // INTERNO → carátula
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None), StringLength(50)]
        public string Interno
        {
            get;
            set;
        }

        // Fecha de creación de la carátula
        public DateTime FechaCreacion
        {
            get;
            set;
        }

        // Indica que si la carpeta ya fue ingresada en ZALTANO
        public bool Transferido
        {
            get;
            set;
        }

        // Indica que tipo de operacion es: Importacion, Exportacion o Devolucion
        public TipoOperacion TipoOperacion
        {
            get;
            set;
        }

        // Medio de transporte de la mercaderia: aereo, maritimo, terrestre
        public string MedioTransporte
        {
            get;
            set;
        }

        // La fecha de recepcion o recibimiento del XML enviase por el cliente Selderix
        public DateTime FechaRecepcionDeSelderix
        {
            get;
            set;
        }

        // Scac + Nro de Transporte entregado en la cabecera
        public string Transportista
        {
            get;
            set;
        }

        // Referencia entregada en la cabecera
        public string ReferenciaSelderix
        {
            get;
            set;
        }
        // Enviado la mercaderio a la empresa de transporte Interlog
        public bool? EnviadoAInterlog
        {
            get;
            set;
        }

        // Almacena el estado que tiene la carpeta Selderix y el estado dependera del tipo de operacio
        public EstadoOperacion Estado { set; get; }

        /// <summary>
        /// Nullable, so a folder without a linked document keeps null here instead of 0.
        /// </summary>
        public int? DocIdIC { set; get; }

        public string DocTypeIC { set; get; }

        public DateTime? FechaEntregaImpo { set; get; }

        public DateTime? FechaLiberacionImpo { set; get; }

        public DateTime? FechaModificacion { set; get; }

        public string Usuario { set; get; }

        public string ReferenciaSelderixAnterior { set; get; }

        /// <summary>
        /// Not mapped as a column because it only has a getter; it is worked out from Estado and
        /// TipoOperacion on every read.
        /// </summary>
        public string MensajeEstado
        {
            get
            {
                switch (Estado)
                {
                    // Pendiente yields a message only for Importacion or Exportacion; any other
                    // operation type breaks out and gets the empty string.
                    case EstadoOperacion.Pendiente:
                        
                        if (TipoOperacion == TipoOperacion.Importacion) return "Pendiente devolucion SIMI";
                        else if (TipoOperacion == TipoOperacion.Exportacion) return "Pendiente devolucion Expo";
                        break;
                    // These pending states give a message for just one operation type; any other
                    // type ends with the empty string.
                    case EstadoOperacion.PendienteDefinitiva:
                        if (TipoOperacion == TipoOperacion.Importacion) return "Pendiente devolucion Impo Definitiva";
                        break;
                    // PendienteFechas and Completado give the same text whatever the operation
                    // type.
                    case EstadoOperacion.PendienteFechas:
                        return "Pendiente devolucion Fechas";
                    case EstadoOperacion.Completado:
                        return "Completado";
                    case EstadoOperacion.PendienteFechaEntrega:
                        if (TipoOperacion == TipoOperacion.Importacion) return "Pendiente devolucion Fecha Entrega";
                        break;

                    case EstadoOperacion.PendienteFechaLiberacion:
                        if (TipoOperacion == TipoOperacion.Exportacion) return "Pendiente devolucion Fecha Liberacion";
                        break;
                }
                // Reached by any other Estado value or unmatched operation type, so callers must
                // allow for an empty message, never null.
                return "";
            }
        }

        // Referencia a la tabla de artículos
        public virtual ICollection<ArticuloSelderix> Articulos
        {
            get;
            set;
        }

        /// <summary>
        /// Same name as its element type; in code SelderixImpo means the collection and the type
        /// may need qualifying.
        /// </summary>
        public virtual ICollection<SelderixImpo> SelderixImpo
        {
            get;
            set;
        }

        public virtual ICollection<SelderixExpo> SelderixExpo
        {
            get;
            set;
        }
    }

}
