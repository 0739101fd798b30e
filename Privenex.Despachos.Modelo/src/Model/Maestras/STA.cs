using System;

namespace Privenex.Despachos.Modelo.Model.Maestras {

    /// <summary>
    /// Flags are kept as strings and dates as nullable values. No key attribute is declared.
    /// </summary>
    public class STA {
        /// <summary>
        /// Clave
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// STA Importacion/Exportacion
        /// </summary>
        public string CSTAIMPEXP { get; set; }
        /// <summary>
        /// STA Regimen Definitivo
        /// </summary>
        public string CSTAREGDEF { get; set; }
        /// <summary>
        /// STA Producto Marca Propia
        /// </summary>
        public string CSTAPRDMAN { get; set; }
        /// <summary>
        /// STA Cancelacion de Solicitud Definitiva
        /// </summary>
        public string CSTACANDSO { get; set; }
        /// <summary>
        /// STA Cancelacion de Destinacion Tributaria
        /// </summary>
        public string CSTACANDDT { get; set; }
        /// <summary>
        /// STA Suspension de Exportacion
        /// </summary>
        public string CSTASUSPEN { get; set; }
        /// <summary>
        /// STA Suspension Temporal de Importacion
        /// </summary>
        public string CSTASUSTRS { get; set; }
        /// <summary>
        /// STA Licencia Autorizada
        /// </summary>
        public string CSTALICAUT { get; set; }
        /// <summary>
        /// STA Deposito Almacen
        /// </summary>
        public string CSTADEPALM { get; set; }
        /// <summary>
        /// STA  Admisión Definitiva de los Vehículos
        /// </summary>
        public string CSTADJV { get; set; }
        /// <summary>
        /// STA Regimen Aduanero Menor Valor
        /// </summary>
        public string CSTAREGARA { get; set; }
        /// <summary>
        /// STA Descripcion
        /// </summary>
        public string descripcion { get; set; }
        /// <summary>
        /// STA Factura
        /// </summary>
        public string CSTAFAC { get; set; }
        /// <summary>
        /// STA Titulo Propiedad
        /// </summary>
        public string CSTATIT { get; set; }
        /// <summary>
        /// STA Fecha Entreda en Vigencia
        /// </summary>
        public DateTime? DSTAEFF { get; set; }
        /// <summary>
        /// STA Fecha Final de Vigencia
        /// </summary>
        public DateTime? DSTAFIN { get; set; }
        /// <summary>
        /// STA Extiende Suspencion de Exportacion o Importacion
        /// </summary>
        public string BSTAEXTSUS { get; set; }
        /// <summary>
        /// STA Regimen Ingreso Bienes de Capital
        /// </summary>
        public string CSTAINGBT { get; set; }
        /// <summary>
        /// STA Zona Franca Regimen
        /// </summary>
        public string CSTAREGZF { get; set; }
        /// <summary>
        /// STA Zona Franca Tipo Desplazamiento
        /// </summary>
        public string CSTATIPZF { get; set; }
        /// <summary>
        /// STA Zona Franca Entrada
        /// </summary>
        public string CSTAENT { get; set; }
        /// <summary>
        /// STA Zona Franca Salida
        /// </summary>
        public string CSTASAL { get; set; }
        /// <summary>
        /// STA Tipo Transferencia Destinacion
        /// </summary>
        public string CSTATD { get; set; }
        /// <summary>
        /// STA Prestamo Gran Operador
        /// </summary>
        public string CSTAGOPER { get; set; }
    }
}
