/*
 * Copies one liquidation concept amount into the Finanzas row for its dispatch, using an Entity
 * Framework DespachosContext. If that row does not exist, it is created from the Despacho header.
 * After saving, the liquidation is marked as transferred. On any exception in either branch, it is
 * logged and marked as failed instead.
 */
using GarneRen.General;
using Privenex.Despachos.Datos;
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using Privenex.Despachos.Modelo.Model;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using GarneRen.General.Entidades.WebService.Enums;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos.DA
{
	public static class FinanzasDA
	{
		public static void ActualizarLiquidacion(Despacho_Liquidacion Liquidacion)
		{			
			using (DespachosContext db = new DespachosContext())
			{
				try
				{
					Finanzas Fin = db.Finanzas.Where(F => F.NroDespacho == Liquidacion.NroDespacho).FirstOrDefault();

					if(Fin == null)
					{
						// Without a Despacho row there is no header data to fill, so nothing is
						// saved and the liquidation is marked neither transferred nor failed.
						Modelo.Model.Despacho.Despacho Despa = db.Despacho.Where(D => D.NroDespacho == Liquidacion.NroDespacho).FirstOrDefault();

						if(Despa != null)
						{
							Fin = new Finanzas();

							// The target property name is TipoObligacion followed by
							// CodigoConcepto. For example, TipoObligacion "P" with CodigoConcepto
							// "010" sets the property named P010 on Fin.
							ObjetoUtils.AsignarValorPropiedad(Liquidacion.TipoObligacion + Liquidacion.CodigoConcepto, (double?)Liquidacion.MontoConcepto, Fin);

							Fin.NroDespacho = Despa.NroDespacho;
							Fin.CuitDespachante = Despa.CuitDespachante;
							Fin.NombreDespachante = Despa.DescripcionDespachante;
							Fin.CuitImportadorExportador = Despa.CuitImpoExpo;
							Fin.NombreImportadorExportador = Despa.NombreImpoExpo;

							db.Finanzas.Add(Fin);

							db.SaveChanges();

							DespachoLiquidacionDA.MarcarTransferidoFinanzas(Liquidacion.NroDespacho);
						}
						else
						{
							LogsUtils.Loguear("El despacho " + Liquidacion.NroDespacho + " no existe", TipoLogEnum.Information);
						}	
					}
					else
					{
						ObjetoUtils.AsignarValorPropiedad(Liquidacion.TipoObligacion + Liquidacion.CodigoConcepto, (double?)Liquidacion.MontoConcepto, Fin);

						db.Entry(Fin).State = EntityState.Modified;

						db.SaveChanges();

						DespachoLiquidacionDA.MarcarTransferidoFinanzas(Liquidacion.NroDespacho);
					}
				}
				catch (Exception ex)
				{
					LogsUtils.Loguear(ex.Message, TipoLogEnum.Danger, ex.ToString());

					DespachoLiquidacionDA.MarcarErrorTransferirFinanzas(Liquidacion.NroDespacho);
				}
			}
		}
	}
}
