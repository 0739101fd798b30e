/*
 * Maps a one-letter refund status indicator to its display label. The input is trimmed and
 * upper-cased first, so " p" gives "DEVOLUCION GENERADA". Null or any unlisted letter yields an
 * empty string.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    public static class EstadoReintegroDA
    {
        public static string Seleccionar(string IndicadorEstado)
        {
            if (IndicadorEstado == null) return "";
            IndicadorEstado = IndicadorEstado.Trim().ToUpper();
            switch (IndicadorEstado)
            {
                case "P":
                    return "DEVOLUCION GENERADA";
                case "O":
                    return "OTRO";
                case "A":
                    return "REINT. A AUTORIZAR";
                case "C":
                    return "REINTEGRO OBSERVADO";
                case "T":
                    return "TRANSFERIDO";
            }

            return "";
        }
    }
}
