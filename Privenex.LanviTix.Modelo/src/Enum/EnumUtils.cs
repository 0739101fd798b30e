/*
 * Builds lists of process states, one helper per state or group of states for the
 * conversion-licencia, archivo and despacho process enums. Each call returns a new List, so a
 * caller that adds or removes entries changes only its own copy. The archivo and despacho
 * NoFinalizados helpers are built from the single-state helpers, so editing one of those also
 * changes the combined list. The conversion-licencia version lists its states directly.
 */
using System;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Enum
{
    public static class EnumUtils
    {
        public static List<EstadoProcesoConversionLicenciaEnum> ObtenerEstadosProcesoConversionLicenciaIniciandoSesion()
        {
            // Returns a one-element list rather than the bare value, so callers can use it
            // wherever a set of states is expected.
            List<EstadoProcesoConversionLicenciaEnum> value = new List<EstadoProcesoConversionLicenciaEnum>();
            value.Add(EstadoProcesoConversionLicenciaEnum.IniciandoSesion);
            return value;
        }

        public static List<EstadoProcesoConversionLicenciaEnum> ObtenerEstadosProcesoConversionLicenciaCargando()
        {
            List<EstadoProcesoConversionLicenciaEnum> value = new List<EstadoProcesoConversionLicenciaEnum>();
            value.Add(EstadoProcesoConversionLicenciaEnum.Cargando);
            return value;
        }

        /// <summary>
        /// Lists IniciandoSesion (2) and Cargando (3) by hand, leaving out Pendiente (1) and
        /// Finalizado (4). It does not call the two helpers above, so a change to them does not
        /// reach this list.
        /// </summary>
        public static List<EstadoProcesoConversionLicenciaEnum> ObtenerEstadosProcesoConversionLicenciaNoFinalizados()
        {
            List<EstadoProcesoConversionLicenciaEnum> value = new List<EstadoProcesoConversionLicenciaEnum>();
            value.Add(EstadoProcesoConversionLicenciaEnum.IniciandoSesion);
            value.Add(EstadoProcesoConversionLicenciaEnum.Cargando);
            return value;
        }

        public static List<EstadoProcesoArchivoDespachoEnum> ObtenerEstadosProcesoArchivoIniciandoSesion()
        {
            List<EstadoProcesoArchivoDespachoEnum> value = new List<EstadoProcesoArchivoDespachoEnum>();
            value.Add(EstadoProcesoArchivoDespachoEnum.IniciandoSesion);
            return value;
        }

        public static List<EstadoProcesoArchivoDespachoEnum> ObtenerEstadosProcesoArchivoCargando()
        {
            List<EstadoProcesoArchivoDespachoEnum> value = new List<EstadoProcesoArchivoDespachoEnum>();
            value.Add(EstadoProcesoArchivoDespachoEnum.Cargando);
            return value;
        }

        /// <summary>
        /// Example: the two AddRange calls yield [IniciandoSesion (1013), Cargando (1015)] in that
        /// order. Pendiente (1012) and Finalizado (1014) are not included.
        /// </summary>
        public static List<EstadoProcesoArchivoDespachoEnum> ObtenerEstadosProcesoArchivoNoFinalizados()
        {
            List<EstadoProcesoArchivoDespachoEnum> value = new List<EstadoProcesoArchivoDespachoEnum>();
            value.AddRange(ObtenerEstadosProcesoArchivoIniciandoSesion());
            value.AddRange(ObtenerEstadosProcesoArchivoCargando());

            return value;
        }

        public static List<EstadoProcesoDespachoEnum> ObtenerEstadosProcesoIniciandoSesion()
        {
            List<EstadoProcesoDespachoEnum> value = new List<EstadoProcesoDespachoEnum>();
            value.Add(EstadoProcesoDespachoEnum.IniciandoSesion);
            return value;
        }

        public static List<EstadoProcesoDespachoEnum> ObtenerEstadosProcesoProcesando()
        {
            List<EstadoProcesoDespachoEnum> value = new List<EstadoProcesoDespachoEnum>();
            value.Add(EstadoProcesoDespachoEnum.Procesando);
            return value;
        }

        /// <summary>
        /// Yields [IniciandoSesion (2), Procesando (3)], the EstadoProcesoDespachoEnum states
        /// between Pendiente (1) and Finalizado (4).
        /// </summary>
        public static List<EstadoProcesoDespachoEnum> ObtenerEstadosProcesoNoFinalizados()
        {
            List<EstadoProcesoDespachoEnum> value = new List<EstadoProcesoDespachoEnum>();
            value.AddRange(ObtenerEstadosProcesoIniciandoSesion());
            value.AddRange(ObtenerEstadosProcesoProcesando());

            return value;
        }

    }
}
