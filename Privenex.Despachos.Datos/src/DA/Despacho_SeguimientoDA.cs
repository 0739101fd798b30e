/*
 * Moves data from pending Despacho_Seguimiento rows, returned by a stored procedure, onto the
 * matching Despacho rows, then stamps each handled tracking row as transferred. All of this runs
 * over one Dapper connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo;
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Data;
using Dapper;
using Privenex.Despachos.Datos.DA.Despacho_Caratula;

namespace Privenex.Despachos.Datos.DA
{
    public static class Despacho_SeguimientoDA
    {
        public static void TransferirDespachosSeguimiento()
        {
            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                List<Despacho_Seguimiento> despachos = connection.Query<Despacho_Seguimiento>("SeleccionarPendientesTransferirSeguimiento", null, null, true, null, System.Data.CommandType.StoredProcedure).ToList();
                foreach (Despacho_Seguimiento despacho in despachos)
                {
                    Despacho despachoCaratula = DespachoDA.Seleccionar(despacho.DESPACHO);
                    // A tracking row with no matching despacho is neither copied nor stamped.
                    if (despachoCaratula != null)
                    {
                        connection.Query("update Despacho set FechaAltaSeguimiento = @FechaAltaSeguimiento where NroDespacho = @NroDespacho", new {FechaAltaSeguimiento = despacho.FECHA_CREACION, NroDespacho = despachoCaratula.NroDespacho });
                        // The tracking reference only fills an internal reference that is null,
                        // empty or made of spaces, and never overwrites an existing one.
                        if ((despachoCaratula.NroReferenciaInterna == null)|| (despachoCaratula.NroReferenciaInterna.Trim() == ""))
                        {
                            connection.Query("update Despacho set NroReferenciaInterna = @NroReferenciaInterna where NroDespacho = @NroDespacho", new { NroReferenciaInterna = despacho.VUESTRA_REFERENCIA, NroDespacho = despachoCaratula.NroDespacho });
                        }
                        // The stamp is written last and is keyed by both id and Empresa, so it
                        // marks only this tracking row, after its data has been copied.
                        connection.Query("update Despacho_Seguimiento set TransferidoDespacho = getdate() where Id = @ID and Empresa = @Empresa", new { ID = despacho.id, Empresa = despacho.Empresa });
                    }                        
                }
            }
        }
    }
}
