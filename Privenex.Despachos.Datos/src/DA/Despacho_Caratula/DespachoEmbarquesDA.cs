/*
 * Deletes all shipment rows of a dispatch through a stored procedure run by BaseDatosUtils, and
 * inserts one shipment row through Dapper, each call on its own connection from
 * "DespachosContext".
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoEmbarquesDA
    {
        #region METODOS

        /// <summary>
        /// Metodo para eliminar el embarque de un despacho
        /// </summary>
        /// <param name="NroDespacho"></param>
        public static void Eliminar(string NroDespacho)
        {
            //Lista de Parametros
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            // BaseDatosUtils reads its connection string from static state, so it is set right
            // before the call.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoEmbarques", parametros);
        }

        /// <summary>
        /// Metodo para insertar el embarque de un despacho
        /// </summary>
        /// <param name="DespachoEmbarques"></param>
        public static void Insertar(Despacho_Embarques DespachoEmbarques)
        {
            using (IDbConnection Cnx = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Only these four fields of the shipment are sent to the stored procedure; any
                // other property of the model is not written.
                Cnx.Query("InsertarDespachoEmbarques"
                        , new
                        {
                            NroDespacho = DespachoEmbarques.NroDespacho,
                            FechaEmbarque = DespachoEmbarques.FechaEmbarque,
                            IdDocumentoTransporte = DespachoEmbarques.IdDocumentoTransporte,
                            IdentificacionVehiculo = DespachoEmbarques.IdentificacionVehiculo
                        }
                    , commandType: CommandType.StoredProcedure);
            }
        }


        #endregion METODOS
    }
}
