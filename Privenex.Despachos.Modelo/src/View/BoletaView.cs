/*
 * Row model for a boleta list, where each property's WebUtilsListaAtributo sets its column.
 * NumeroBoleta is marked as the identifier, both amounts and both dates are right-aligned, and the
 * dates are typed as Fecha.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using System;

namespace Privenex.Despachos.Modelo.View
{
    public class BoletaView
    {
        [WebUtilsListaAtributo(Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, NombreColumna = "Nro. Boleta", EsIdentificador = true)]
        public string NumeroBoleta { get; set; }
        [WebUtilsListaAtributo(Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true)]
        public double Saldo { get; set; }
        /// <summary>
        /// Monto holds the initial amount, shown under "Monto Inicial", separate from the Saldo
        /// column above it.
        /// </summary>
        [WebUtilsListaAtributo(Alineacion = WebUtilsAlineacionEnum.Derecha, NombreColumna = "Monto Inicial", MostrarEnLista = true)]
        public double Monto { get; set; }
        [WebUtilsListaAtributo(Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato = WebUtilsTipoDatosListaEnum.Fecha, NombreColumna = "Fecha Afectacion", MostrarEnLista = true)]
        public DateTime? Afectacion { get; set; }
        [WebUtilsListaAtributo(Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato = WebUtilsTipoDatosListaEnum.Fecha, NombreColumna = "Fecha Acreditacion", MostrarEnLista = true)]
        public DateTime? FechaAcreditacion { get; set; }
    }
}
