using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Para mostrar nuevas columnas de una cancelación particular.
    /// </summary>
    public class Item_Cancelaciones
    {
        /// <summary>
        /// Nro Despacho.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public string NroDespacho { get; set; }

        /// <summary>
        /// Item original.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public string Item { get; set; }

        /// <summary>
        /// Declaración Cancelada.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public string DeclaracionCancelada { get; set; }

        /// <summary>
        /// Item Cancelado.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        public string SubItemCancelado { get; set; }

        /// <summary>
        /// Item Cancelado.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        public string ItemCancelado { get; set; }

        /// <summary>
        /// Posición Arancelaria.
        /// </summary>
        public string PosicionArancelaria { get; set; }

        /// <summary>
        /// Código de Bultos (Utilizado para convertir a hexa y al revés).
        /// </summary>
        public string CDCNBUR { get; set; }

        /// <summary>
        /// Cantidad Cancelada.
        /// </summary>
        public double? Cantidad { get; set; }

        /// <summary>
        /// Código Cantidad Unidades (Utilizado para convertir a hexa y al revés).
        /// </summary>
        public string CDCNETA { get; set; }

        /// <summary>
        /// Descripción Cantidad Unidades.
        /// </summary>
        public string DDCNETA { get; set; }

        /// <summary>
        /// Código Formato Mercadería Estándar.
        /// </summary>
        public string FormatoRensatix { get; set; }

        /// <summary>
        /// Expediente en Tipificación Esp.
        /// </summary>
        public string ExpedienteTipificacion { get; set; }

        /// <summary>
        /// Expediente.
        /// </summary>
        public string Expediente { get; set; }

        /// <summary>
        /// Número de Orden.
        /// </summary>
        public string NroOrden { get; set; }

        /// <summary>
        /// Código Certificado.
        /// </summary>
        public string Certificado { get; set; }

        /// <summary>
        /// Número de Línea.
        /// </summary>
        public string NroLinea { get; set; }

        /// <summary>
        /// Flag Envía Tipificación.
        /// </summary>
        public string QETI { get; set; }

        /// <summary>
        /// Flag Estado IIMM.
        /// </summary>
        public string QIIM { get; set; }

        /// <summary>
        /// Código Poder Legalización Uruguay (Utilizado para convertir a hexa y al revés).
        /// </summary>
        public string CDCNPOST { get; set; }

        /// <summary>
        /// Código Comercialización Timbre (Utilizado para convertir a hexa y al revés).
        /// </summary>
        public string IDCNCTC { get; set; }

        /// <summary>
        /// Versión Estructura Declaraaciones.
        /// </summary>
        public string NDCNVER { get; set; }

        /// <summary>
        /// Revisión Documental Ordenada por Aduana.
        /// </summary>
        public string CDCNIREV { get; set; }

        /// <summary>
        /// Resguardo.
        /// </summary>
        public string QDCNRESG { get; set; }

        /// <summary>
        /// Confirmada de Carga.
        /// </summary>
        public string QDCNCONF { get; set; }
    }
}
