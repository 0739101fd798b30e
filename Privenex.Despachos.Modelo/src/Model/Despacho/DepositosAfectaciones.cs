using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
	/// <summary>
	/// Boleta de ingreso afectada por una importación/exportación.
	/// </summary>
	public class DepositosAfectaciones
    {
        /// <summary>
        /// Número Boleta.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Nro. Boleta")]
        [Key]
        [Column(Order = 0)]
        public string NumeroBoleta { get; set; }

        /// <summary>
        /// Medio Pago Afectación.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Medio Pago Afectación")]
        [Key]
        [Column(Order = 1)]
        public string MedioPagoAfectacion { get; set; }

        /// <summary>
        /// CUIT del despachante.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "CUIT Despachante")]
        public string CuitDespachante { get; set; }

        /// <summary>
        /// Despachante.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Despachante")]
        public string DescripcionDespachante { get; set; }

        /// <summary>
        /// CUIT del importador/exportador.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "CUIT Impo/Expo")]
        public string CuitImportadorExportador { get; set; }

        /// <summary>
        /// Importador/Exportador.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Impo/Expo")]
        public string DescripcionImportadorExportador { get; set; }

        /// <summary>
        /// Fecha Afectación.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha Afectacion", TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaAfectacion { get; set; }

        /// <summary>
        /// Año de la boleta.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Año")]
        public string AnioBoleta { get; set; }

        /// <summary>
        /// Aduana de la boleta.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Aduana")]
        public string AduanaBoleta { get; set; }

        /// <summary>
        /// Fecha Acreditación.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha Acreditacion", TipoDato = WebUtilsTipoDatosListaEnum.Fecha)]
        public DateTime? FechaAcreditacion { get; set; }

        /// <summary>
        /// LMAN.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "LMAN")]
        public string lman { get; set; }

        /// <summary>
        /// Monto Pago Afectado.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Monto Pago Afectado", TipoDato = WebUtilsTipoDatosListaEnum.Moneda)]
        public decimal? MontoPagoAfectado { get; set; }

        /// <summary>
        /// Saldo de la boleta.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Saldo", TipoDato = WebUtilsTipoDatosListaEnum.Moneda)]
        public decimal? SaldoBoleta { get; set; }

        /// <summary>
        /// Consulta ID.
        /// </summary>
        public int? ConsultaID { get; set; }

        /// <summary>
        /// Fecha y hora de la consulta.
        /// </summary>
        public DateTime? FechaConsulta { get; set; }

        /// <summary>
        /// Flag para saber si esta definitivamente procesado.
        /// 0 = Normal,
        /// 1 = Nuevo,
        /// 2 = Modificado,
        /// 3 = Eliminado 
        /// </summary>
        public int? Procesado { get; set; }

        /// <summary>
        /// Fecha utilizada para informar que importación/exportación está afectada. Solo cuando Procesado es diferente de 0. 
        /// </summary>
        public DateTime? FechaProcesado { get; set; }

        /// <summary>
        /// Fecha de Oficialización de la importación que esta afectando.
        /// </summary>
        public DateTime? FechaOficializacion { get; set; }

        /// <summary>
        /// Ingreso.
        /// </summary>
        public decimal? Ingreso { get; set; }

        /// <summary>
        /// Egreso.
        /// </summary>
        public decimal? Egreso { get; set; }

        /// <summary>
        /// Saldo.
        /// </summary>
        public decimal? Saldo { get; set; }

        /// <summary>
        /// Fecha de últimó envío con éxito a despacho de la afectación.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; }
    }
}
