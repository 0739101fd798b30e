/*
 * Reads modified export-benefit blocks for a despachante CUIT and date range from the MOA database
 * through a stored procedure, then maps each row of the first result table into a
 * BeneficioExportacionBloqueosMOA. Text columns are copied with ToString, the four date columns
 * are parsed leniently, and ID is parsed strictly.
 */
using Privenex.Despachos.Modelo.MOA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GarneRen.General;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class BeneficioExportacionBloqueosMoaDA
    {
        public static List<BeneficioExportacionBloqueosMOA> SeleccionarModificados(string CUITDespachante, DateTime FechaInicio, DateTime FechaFin)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "CUITDespachante", Value = CUITDespachante, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "FechaInicio", Value = FechaInicio, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "FechaFin", Value = FechaFin, Direction = ParameterDirection.Input });
            // BaseDatosUtils keeps its connection string in a static property, which is shared
            // state, so it must be set to the MOA entry right before the call.
            BaseDatosUtils.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MOA"].ConnectionString;
            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("ActualizadorMOADespachos_SeleccionarBloqueosBeneficiosModificados", parametros, true);

            List<BeneficioExportacionBloqueosMOA> beneficios = new List<BeneficioExportacionBloqueosMOA>();
            // Only the first table of the result is read, and an empty table gives an empty list.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                BeneficioExportacionBloqueosMOA MOA_beneficio = new BeneficioExportacionBloqueosMOA();

                MOA_beneficio.CodBloqueo = r["CodBloqueo"].ToString();
                MOA_beneficio.Declaracion = r["Declaracion"].ToString();
                MOA_beneficio.DescMotivo = r["DescMotivo"].ToString();
                MOA_beneficio.Descripcion = r["Descripcion"].ToString();

                // A DBNull cell is not null, so the check passes and ToString gives an empty
                // string. DateTime.Parse then throws, and the empty catch leaves the property at
                // its default. The same pattern repeats for the other three date columns.
                try
                {
                    if (r["FechaConsulta"] != null)
                    {
                        MOA_beneficio.FechaConsulta = DateTime.Parse(r["FechaConsulta"].ToString());
                    }
                }
                catch (Exception e)
                {

                }

                try
                {
                    if (r["FechaFin"] != null)
                    {
                        MOA_beneficio.FechaFin = DateTime.Parse(r["FechaFin"].ToString());
                    }
                }
                catch (Exception e)
                {

                }

                try
                {
                    if (r["FechaInicio"] != null)
                    {
                        MOA_beneficio.FechaInicio = DateTime.Parse(r["FechaInicio"].ToString());
                    }
                }
                catch (Exception e)
                {

                }

                try
                {
                    if (r["FechaModificacion"] != null)
                    {
                        MOA_beneficio.FechaModificacion = DateTime.Parse(r["FechaModificacion"].ToString());
                    }
                }
                catch (Exception e)
                {

                }

                // Unlike the dates, ID is parsed without a catch, so a DBNull or non-numeric ID
                // throws FormatException and ends the whole selection.
                MOA_beneficio.ID = int.Parse(r["ID"].ToString());
                MOA_beneficio.Motivo = r["Motivo"].ToString();
                MOA_beneficio.Observaciones = r["Observaciones"].ToString();

                beneficios.Add(MOA_beneficio);
            }

            return beneficios;
        }
    }
}
