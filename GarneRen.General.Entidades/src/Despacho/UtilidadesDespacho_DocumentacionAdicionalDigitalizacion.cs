/*
 * Describes one additional digitized document of a despacho: its SIGEA, page count, Hash, file
 * name, path and size, digitization date, Ticket, and five Desde/Hasta pairs. Unlike in
 * UtilidadesDespacho, the counts and bounds here are plain int and the size is a float, so a
 * missing value reads as 0 rather than null.
 */
using System;

namespace GarneRen.General.Entidades.Despacho
{
    public class UtilidadesDespacho_DocumentacionAdicionalDigitalizacion
    {
        public string NroDespacho
        {
            get;
            set;
        }
        /// <summary>
        /// The WebUtilsListaAtributo settings give SIGEA the column name "SIGEA", left alignment,
        /// MostrarEnLista true and EsIdentificador true.
        /// </summary>
        [GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo(NombreColumna = "SIGEA", Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, EsIdentificador = true)]
        public string SIGEA
        {
            get;
            set;
        }
        public int CantidadPaginas
        {
            get;
            set;
        }
        public string Hash
        {
            get;
            set;
        }
        public string NombreArchivo
        {
            get;
            set;
        }
        public string RutaArchivo
        {
            get;
            set;
        }
        /// <summary>
        /// The size is a float, and no unit is stated here.
        /// </summary>
        public float TamanoArchivo
        {
            get;
            set;
        }
        public DateTime? FechaDigitalizacion
        {
            get;
            set;
        }
        public string Ticket
        {
            get;
            set;
        }
        /// <summary>
        /// Each bound defaults to 0, the value that UtilidadesDespacho's TieneFamilia checks treat
        /// as absent on its own Familia fields.
        /// </summary>
        public int Familia1Desde
        {
            get;
            set;
        }
        public int Familia1Hasta
        {
            get;
            set;
        }
        public int Familia2Desde
        {
            get;
            set;
        }
        public int Familia2Hasta
        {
            get;
            set;
        }
        public int Familia3Desde
        {
            get;
            set;
        }
        public int Familia3Hasta
        {
            get;
            set;
        }
        public int Familia4Desde
        {
            get;
            set;
        }
        public int Familia4Hasta
        {
            get;
            set;
        }
        public int Familia5Desde
        {
            get;
            set;
        }
        public int Familia5Hasta
        {
            get;
            set;
        }
    }
}
