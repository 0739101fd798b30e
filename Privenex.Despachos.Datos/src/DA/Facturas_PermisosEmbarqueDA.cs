/*
 * Inserts one Facturas_PermisosEmbarque through SqlUtils with no exception handling, so any
 * failure reaches the caller.
 */
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
	public static class Facturas_PermisosEmbarqueDA
	{
		public static void Insertar(Facturas_PermisosEmbarque Facturas_PermisosEmbarque)
		{			
			SqlUtils.Insertar(Facturas_PermisosEmbarque, ConnectionString.Despachos());
		}
	}
}
