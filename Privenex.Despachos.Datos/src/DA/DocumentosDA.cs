/*
 * Reads and writes Documentos rows using the connection string from ConnectionString.Despachos().
 * Insertar and Modificar hand the whole object to SqlUtils and log any exception instead of
 * rethrowing, so callers get no sign of failure. Seleccionar has no catch, so its errors reach the
 * caller.
 */
using Privenex.Despachos.Modelo.Model;
using GarneRen.General;
using GarneRen.General.BaseDatos.SQL;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace Privenex.Despachos.Datos.DA
{
	public static class DocumentosDA
	{
		public static void Insertar(Documentos Documentos)
		{
			try
			{
				SqlUtils.Insertar(Documentos, ConnectionString.Despachos());
			}
			catch (Exception ex)
			{
				LogsUtils.Loguear(ex.Message, TipoLogEnum.Danger, ex.ToString());
			}
		}

		public static void Modificar(Documentos Documentos)
		{
			try
			{
				SqlUtils.Modificar(Documentos, ConnectionString.Despachos());
			}
			catch (Exception ex)
			{
				LogsUtils.Loguear(ex.Message, TipoLogEnum.Danger, ex.ToString());
			}
		}

		/// <summary>
		/// Looks up a row by the three-part key NroDespacho, NroItem and Codigo. Returns null when
		/// no row matches, and the first row when several do.
		/// </summary>
		public static Documentos Seleccionar(string NroDespacho, int NroItem, string Codigo)
		{
			using (IDbConnection db = new SqlConnection(ConnectionString.Despachos()))
			{
				return db.Query<Documentos>("Select * from Documentos where NroDespacho = @NroDespacho and NroItem = @NroItem and Codigo = @Codigo", 
					new
					{
						NroDespacho = NroDespacho,
						NroItem = NroItem,
						Codigo = Codigo
					}).FirstOrDefault();
			}
		}
	}
}
