/*
 * Carries the state of a loading window: optional progress, its description text, and a callback
 * that cancels the running process.
 */
using System;

namespace GarneRen.General.Entidades
{
    public class ParametrosCargandoVentana
    {
        public delegate void CancelarProceso();

        public int? Progreso { get; set; }
        public String DescripcionProgreso { get; set; }
        public CancelarProceso FuncionCancelar { get; set; }
    }
}
