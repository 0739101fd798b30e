/*
 * A history snapshot of a balance-report row, with the amounts held as strings. Only three columns
 * are marked for list display through WebUtilsListaAtributo: the date, the total and the
 * difference.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using System;


namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_HistorialDepositosAfectacionesSaldoALaFecha
    {
        public int ID { get; set; }

        public string TipoReg { get; set; }

        public string cuitDsp { get; set; } // CuitDespachante

        public string descDsp { get; set; }

        public string cuitImEx { get; set; }

        public string descImEx { get; set; }

        public string agenteCuit { get; set; }

        public string agenteNombre { get; set; }

        public string aduana { get; set; }

        public string descAduana { get; set; }

        public string NroBono { get; set; }

        public string moneda { get; set; }

        /// <summary>
        /// saldo, subtotal and totalImporte are strings here, unlike the double columns in
        /// MOA_DepositosAfectacionesSaldoALaFecha, so any arithmetic must parse them first.
        /// </summary>
        public string saldo { get; set; }

        public string subtotal { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Fecha Saldo")]
        public DateTime? FechaConsulta { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Saldo")]
        public string totalImporte { get; set; }
        
        /// <summary>
        /// ConsultaID, Procesado and IdUsuario are nullable here, unlike their int counterparts in
        /// the current-balance row.
        /// </summary>
        public int? ConsultaID { get; set; }

        public int? Procesado { get; set; }

        public DateTime? FechaProcesado { get; set; }

        public int? IdUsuario { get; set; }

        /// <summary>
        /// Listed as a numeric box under "Diferencia de Saldo". As a non-nullable double, it reads
        /// 0 when unset.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = true, NombreColumna = "Diferencia de Saldo", TipoDato = WebUtilsTipoDatosListaEnum.CajaNumerica)]
        public double DiferenciaAnterior { get; set; }
    }
}
