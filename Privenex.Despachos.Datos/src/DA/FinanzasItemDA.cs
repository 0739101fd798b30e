/*
 * Copies one item-level liquidation concept into Finanzas_Item using Dapper. It first makes sure a
 * row exists for the dispatch and item. It then writes the amount, and for some concepts the
 * coefficient, into the column chosen by concept code and obligation type. Finally it stamps
 * TransferidoFinanzas on the source Item_Liquidacion row. There is no exception handling, so a
 * failing statement reaches the caller and the later statements do not run.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
	public static class FinanzasItemDA
	{
		/// <summary>
		/// Liquidacion must not be null. NroDespacho and NroItem identify the Finanzas_Item row;
		/// together with CodigoConcepto and TipoObligacion they also identify the Item_Liquidacion
		/// row stamped at the end.
		/// </summary>
		public static void ActualizarLiquidacion (Item_Liquidacion Liquidacion)
		{
			using (IDbConnection db = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
			{
				// The check and the insert are separate statements, so a missing row is created
				// with only its key columns before the concept update fills one column.
				if(db.Query<int>("Select count(*) from Finanzas_Item where NroDespacho = @NroDespacho and NroItem = @NroItem",
					new
					{
						NroDespacho = Liquidacion.NroDespacho,
						NroItem = Liquidacion.NroItem						
					}).FirstOrDefault() == 0)
				{
					db.Query("insert into Finanzas_Item(NroDespacho,NroItem)values(@NroDespacho,@NroItem)",
					new
					{
						NroDespacho = Liquidacion.NroDespacho,
						NroItem = Liquidacion.NroItem
					});
				}

				// Codes are compared as exact, case-sensitive strings, so "10" or "p" match no
				// branch, and at most one branch runs. In the first three branches the Coeficiente
				// goes to the matching _Porcentaje column; for example, code "415" with type "F"
				// writes F415 and F415_Porcentaje.
				if(Liquidacion.CodigoConcepto == "866" && Liquidacion.TipoObligacion == "G")
				{
					db.Query("update Finanzas_Item set G866 = @Valor, G866_Porcentaje = @Porcentaje where NroDespacho = @NroDespacho and NroItem = @NroItem", 
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto,
							Porcentaje = Liquidacion.Coeficiente
						});
				}

				else if(Liquidacion.CodigoConcepto == "415" && Liquidacion.TipoObligacion == "P")
				{
					db.Query("update Finanzas_Item set P415 = @Valor, P415_Porcentaje = @Porcentaje where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto,
							Porcentaje = Liquidacion.Coeficiente
						});
				}

				else if (Liquidacion.CodigoConcepto == "415" && Liquidacion.TipoObligacion == "F")
				{
					db.Query("update Finanzas_Item set F415 = @Valor, F415_Porcentaje = @Porcentaje where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto,
							Porcentaje = Liquidacion.Coeficiente
						});
				}
				
				else if (Liquidacion.CodigoConcepto == "020" && Liquidacion.TipoObligacion == "V")
				{
					// The amount is rounded to 2 decimals. For example,
					// 1234.5678 becomes 1234.57. MontoConcepto must have a value or .Value throws.
					db.Query("update Finanzas_Item set [V_020_DERECHOS_EXPORTACION] = @Valor, [V_020_DERECHOS_EXPORTACION_PORCENTAJE] = @Porcentaje where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Math.Round(Liquidacion.MontoConcepto.Value, 2),
							Porcentaje = Liquidacion.Coeficiente
						});
				}

				else if (Liquidacion.CodigoConcepto == "010" && Liquidacion.TipoObligacion == "P")
				{
					// The P010, P012, P011 and P422 branches store only the amount and do not
					// write the coefficient.
					db.Query("update Finanzas_Item set P010 = @Valor where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto
						});
				}

				else if (Liquidacion.CodigoConcepto == "012" && Liquidacion.TipoObligacion == "P")
				{
					db.Query("update Finanzas_Item set P012 = @Valor where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto
						});
				}

				else if (Liquidacion.CodigoConcepto == "011" && Liquidacion.TipoObligacion == "P")
				{
					db.Query("update Finanzas_Item set P011 = @Valor where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto
						});
				}

				else if (Liquidacion.CodigoConcepto == "422" && Liquidacion.TipoObligacion == "P")
				{
					db.Query("update Finanzas_Item set P422 = @Valor where NroDespacho = @NroDespacho and NroItem = @NroItem",
						new
						{
							NroDespacho = Liquidacion.NroDespacho,
							NroItem = Liquidacion.NroItem,
							Valor = Liquidacion.MontoConcepto
						});
				}

				// Runs whether or not a branch matched. An unmatched code and type pair still
				// creates the Finanzas_Item row and is marked transferred, with no amount written.
				db.Query("update Item_Liquidacion set TransferidoFinanzas = getdate() where NroDespacho = @NroDespacho and NroItem = @NroItem and CodigoConcepto = @CodigoConcepto and TipoObligacion = @TipoObligacion",
					new
					{
						NroDespacho = Liquidacion.NroDespacho,
						NroItem = Liquidacion.NroItem,
						CodigoConcepto = Liquidacion.CodigoConcepto,
						TipoObligacion = Liquidacion.TipoObligacion
					});
			}
		}
	}
}
