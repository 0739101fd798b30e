/*
 * Copies a Selderix carátula and its artículos into Zaltano. It loads the carátula and converts
 * every artículo into a SubitemZaltano, stopping if any artículo is not Valido. It then builds the
 * Zaltano header with a FOB total summed from those subitems. It saves the header and adds the
 * artículos to the catalog. Finally, it marks the Selderix carátula as transferred. Two
 * data-access objects are used, each with its own save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.LibProcesoSelderix
{
    public class TransferenciaZaltano
    {

		/// <summary>
		/// Transfers one carátula and all its artículos in a single pass; the Transferido flag is
		/// set only after the Zaltano side has been saved, so a failure leaves it false.
		/// </summary>
		public static void TransferirCaratulaAZaltano(string internoCaratulaSelderix)
		{
			using (ProcesoSelderixDA da = new ProcesoSelderixDA())
			using (ZaltanoDA zaltanoDa = new ZaltanoDA())
			{
				CaratulaSelderix caratula = da.SeleccionarCaratula(internoCaratulaSelderix);

				List<SubitemZaltano> subitems = new List<SubitemZaltano>();

				//Convierto los articulos de la caratula selderix a subitems de zaltano
				foreach (ArticuloSelderix articulo in caratula.Articulos)
				{
					// The check runs during conversion, before anything is added or saved, so one
					// bad artículo, including AptoParaVolver, leaves both stores untouched.
					if (articulo.Estado != EstadoArticuloSelderix.Valido)
						throw new InvalidOperationException("La carátula tiene artículos con errores");

					SubitemZaltano subitem = new SubitemZaltano()
					{
						interno = articulo.Interno,

						IdCatalogo = articulo.Catalogo,
						IDARTICULO = articulo.ArticuloNro,
						ncm = articulo.Ncm,
						IdUnidad = articulo.UnidadDeclarada,
						Cantidad = (double?)(float?)articulo.Cantidad,
						Preciounitario = articulo.PrecioUnitario,
						IdPais = articulo.PaisOrigen,
						idpaisproc = articulo.PaisProcedencia,
						descripcion = articulo.Descripcion,
						EstadoMerc = articulo.EstadoMercaderia.ToString(),
						SUFIJOS = articulo.Sufijos,
						tipoitem = "N",
						otros = articulo.LineaNro.ToString(),
						Biendeuso = articulo.BienUso.GetValueOrDefault() && articulo.BienUso.HasValue ? "S" : "N",
						Estadistica = articulo.UnidadEstadistica,
					};

					// Math.Round on decimal rounds half to even, so a Total of 12.345 gives 12.34;
					// a null Total leaves FOB unset.
					if (articulo.Total != null)
						subitem.FOB = (double)Math.Round(articulo.Total.Value, 2);

					if (articulo.KgNeto != null)
						subitem.KGNETO = (double)Math.Round(articulo.KgNeto.Value, 3);

					if (articulo.InsumosAConsumo != null)
						subitem.insumosacons = (double)Math.Round(articulo.InsumosAConsumo.Value, 2);

					// A blank statistical unit forces 0 even if a quantity exists; a unit with a
					// null quantity leaves the field at its default.
					if (String.IsNullOrWhiteSpace(articulo.UnidadEstadistica))
						subitem.valorrelacionestadistica = 0;
					else if (articulo.CantidadEstadistica != null)
						subitem.valorrelacionestadistica = (double)Math.Round(articulo.CantidadEstadistica.Value, 2);

					subitems.Add(subitem);
				}

				CaratulaZaltano caratulaZaltano = new CaratulaZaltano()
				{
					interno = caratula.Interno,
					fobdivisas = (decimal?)subitems.Sum(s => s.FOB),
					cuitcliente = "30000000001",
					cuitdespaduana = "20000000001",
					Subitems = subitems,
					identificador_externo = caratula.ReferenciaSelderix,
					fechaalta = DateTime.Now
				};

				// Each branch calls First() down the chain and throws if any level is empty;
				// ImportacionDefinitiva matches neither branch and leaves idsubreg unset.
				if (caratula.TipoOperacion == TipoOperacion.Importacion)
				{
					var doc = caratula.SelderixImpo.First().dados_embarque.First().aduana.First().documento;
					caratulaZaltano.idsubreg = doc;
				}
				else if (caratula.TipoOperacion == TipoOperacion.Exportacion)
				{
					var doc = caratula.SelderixExpo.First().customs_document.First().customs_doc_type;
					caratulaZaltano.idsubreg = doc;
				}

				zaltanoDa.AgregarCaratulaZaltano(caratulaZaltano);
				// The original artículos go to the catalog, not the converted subitems.
				zaltanoDa.AgregarArticulosACatalogo(caratula.Articulos);
				// Zaltano is saved before the Selderix flag, so a failure between the two saves
				// leaves data transferred but not marked.
				zaltanoDa.GuardarCambios();

				caratula.Transferido = true;

				da.ModificarCaratula(caratula);

				da.GuardarCambios();

			}
		}
    }
}
