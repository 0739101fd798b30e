/*
 * Row shape of eight settable properties with no logic; unlike DespachoDigitalizado, its two dates
 * are non-nullable, so when unset they read DateTime.MinValue rather than null.
 */
using System;

namespace Privenex.Despachos.Modelo.Views
{
    public class DespachoDigitalizadoViewLista
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public DateTime FechaCaratula { get; set; }
        public DateTime FechaDigitalizacion { get; set; }
        public string Estado { get; set; }
        public string Despachante { get; set; }
        public string ImportadorExportador { get; set; }
        public string Referencia { get; set; }
    }
}
