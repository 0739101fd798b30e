/*
 * Reads the rows of the first visible worksheet of an NPOI workbook into catalog articles or
 * process articles. It also writes a list of articles back out as an .xlsx report. Both import
 * methods first load the reference countries, units and goods states and the stored text-to-code
 * mappings through Program.GetMongoDA. They then walk the rows from primeraFila, switch over the
 * caller's field-to-column dictionary and convert each cell with the ObtenerDato helpers. Cell
 * text that is not an exact reference code is matched case-insensitively against a stored or
 * pending mapping, or the user picks a code in a dialog; cancelling that dialog ends the import
 * with false and nulls. Nothing is persisted here: the built objects and new mappings are stamped
 * and returned to the caller.
 */
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;

namespace Privenex.Zaltano4
{
	public static class ProcesoExcel
	{
		/// <summary>
		/// Compares Excel text with the Valor of stored and pending mappings using es-AR culture
		/// rules and ignoring case, so "Xyz" and "XYZ" count as the same value and only one mapping
		/// is created for them.
		/// </summary>
		private static readonly StringComparer stringComparerCaseInsensitive =
			StringComparer.Create(new CultureInfo("es-AR"), true);

		/// <summary>
		/// Only called for a 12-character NCM. Each insert shifts the later positions, so
		/// "123456789012" becomes "1234.56789012", then "1234.56.789012", then "1234.56.78.9012".
		/// </summary>
		private static string AgregarPuntosANcm(string ncm)
		{
			return ncm
				.Insert(4, ".")
				.Insert(7, ".")
				.Insert(10, ".");
		}

		public static void BorrarCeldasVacias(IWorkbook excel)
		{
			// Works on the first visible sheet, the same sheet both import methods read.
			ISheet workSheet = excel.GetSheetAt(excel.FirstVisibleTab);
			// LastRowNum is read again on every pass, so the loop stops correctly if removing the
			// last row shortens the sheet. GetRow takes a row number rather than a list position,
			// so removing a row does not shift the ones after it.
			for (int i = 0; i <= workSheet.LastRowNum; i++)
			{
				// GetRow returns null for rows that were never created, and such rows are passed
				// over.
				IRow rowDetalle = workSheet.GetRow(i);

				// Delete row
				if (rowDetalle != null && rowDetalle.Cells.All(c => c.CellType == CellType.Blank))
				{
					// A row with no cells also passes the All test and is removed.
					workSheet.RemoveRow(rowDetalle);
					// Skips the cell pass, because the row is no longer in the sheet.
					continue;
				}

				// Delete cells
				if (rowDetalle != null)
					for (int j = 0; j < rowDetalle.LastCellNum;)
					{
						ICell cellObj = rowDetalle.GetCell(j);
						if (cellObj != null && cellObj.CellType == CellType.Blank)
						{
							rowDetalle.RemoveCell(cellObj);
						}
						else
							j++;
					}
			}
		}

		/// <param name="primeraFila">Primer fila del excel (Primer registro)</param>
		/// <param name="ultimaFila">Ultima fila del excel (Ultimo registro)</param>
		/// <param name="excel">Workbook excel</param>
		/// <param name="campos">La clave es el nombre del campo y el valor el número de la columna</param>
		/// <returns>Tuple. Item 1 True: Si el análisis fue exitoso, False: El usuario cancelo el análisis de países desconocidos.
		/// Item 2: Listado de artículos a guardar. Item3. Mapeos de país a guardar.
		/// Item 4. Mapeos de unidad a guardar</returns>
		public static async Task<(bool alGuardar,
			IEnumerable<ArticuloCatalogo> listaArticulos,
			IEnumerable<MapeoPaisCargaMasiva> mapeoPaisesAGuardar,
			IEnumerable<MapeoUnidadCargaMasiva> mapeoUnidadAGuardar,
			IEnumerable<MapeoEstadoMercaderiaCargaMasiva> mapeoEstadoMercaderiaAGuardar)>
			ImportarDatosExcelCargaMasiva(int primeraFila, int? ultimaFila, string catalogo, IWorkbook excel,
			Dictionary<CamposSeleccionCargaMasiva, int> campos)
		{
			// Loads every reference list and stored mapping once before the loop, so row lookups
			// run against memory and do not query the store for each cell.
			var paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();
			var unidades = await Program.GetMongoDA().BuscarDatosGenericos<Unidad>();
			var estadosMerc = await Program.GetMongoDA().BuscarDatosGenericos<EstadoMercaderia>();
			var mapeoPaises = await Program.GetMongoDA().SelectMapeosPais();
			var mapeoUnidad = await Program.GetMongoDA().SelectMapeosUnidad();
			var mapeoEstadoMer = await Program.GetMongoDA().SelectMapeosEstadoMercaderia();
			// These lists collect the mappings the user creates during this import. They are also
			// checked before a dialog is shown, so the same unknown value is only asked about once
			// per import.
			List<MapeoPaisCargaMasiva> mapeoPaisesAGuardar = new List<MapeoPaisCargaMasiva>();
			List<MapeoUnidadCargaMasiva> mapeoUnidadAGuardar = new List<MapeoUnidadCargaMasiva>();
			List<MapeoEstadoMercaderiaCargaMasiva> mapeoEstadoMercaderiaAGuardar =
				new List<MapeoEstadoMercaderiaCargaMasiva>();
			List<ArticuloCatalogo> listaArticulos = new List<ArticuloCatalogo>();

			// The formatter and evaluator are shared by every cell read, so formula cells are
			// evaluated and shown as Excel would display them.
			DataFormatter formatter = new DataFormatter();
			IFormulaEvaluator evaluador = excel.GetCreationHelper().CreateFormulaEvaluator();

			ISheet worksheet = excel.GetSheetAt(excel.FirstVisibleTab);
			// primeraFila is zero-based, which is why the message adds one to it and to
			// LastRowNum.
			if (primeraFila > worksheet.LastRowNum)
				throw new Exception("El Excel tiene " + (worksheet.LastRowNum + 1) +
				                    " filas pero indicó que el encabezado es la fila " + (primeraFila + 1));
			// ultimaFila is a one-based row number and is capped at the sheet's row count; a null
			// ultimaFila reads to the last row. For example, ultimaFila 10 makes the loop stop at
			// index 9, which is Excel row 10.
			if (ultimaFila > worksheet.LastRowNum + 1)
				ultimaFila = worksheet.LastRowNum + 1;

			for (int i = primeraFila; i <= (ultimaFila.HasValue ? ultimaFila.Value - 1 : worksheet.LastRowNum); i++)
			{
				IRow currentRow = worksheet.GetRow(i);
				// Skips missing rows and rows whose cells are all blank or all whitespace text, so
				// trailing empty lines do not become articles or trigger the Codigo check.
				if (currentRow != null && !currentRow.Cells.All(c => c.CellType == CellType.Blank ||
				                                                     (c.CellType == CellType.String &&
				                                                      string.IsNullOrWhiteSpace(c.StringCellValue))))
				{
					// Each non-empty row produces one article that carries the target catalog and
					// the current user as creator and modifier.
					var catalogoItem = new ArticuloCatalogo()
					{
						CodigoCatalogo = catalogo,
						NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
						CreadoPor = Program.UsuarioActual.Id,
						NombreCreadoPor = Program.UsuarioActual.ClaimsIdentity.Name,
						ModificadoPor = Program.UsuarioActual.Id,
						NombreModificadoPor = Program.UsuarioActual.ClaimsIdentity.Name
					};

					// Only the fields present in campos are read; any field not mapped keeps its
					// default value on the article.
					foreach (var campo in campos)
					{
						string datoCelda;
						switch (campo.Key)
						{
							case CamposSeleccionCargaMasiva.Codigo:
								var codigo = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								// A blank article code stops the whole import; the message gives
								// the one-based row, for example row index 4 is reported as fila
								// 5.
								if (string.IsNullOrWhiteSpace(codigo))
								{
									throw new Exception($"El codigo de articulo en la fila {i + 1} está en blanco");
								}
								catalogoItem.CodigoArticulo = codigo;
								break;

							case CamposSeleccionCargaMasiva.DescripcionRensatix:
								catalogoItem.DescripcionRensatix =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.Descripcion:
								catalogoItem.Descripcion =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.KgNeto:
								// ObtenerDatoDecimal throws on a null, blank or non-numeric cell,
								// so a mapped weight column with an empty cell aborts the import.
								catalogoItem.KgNetoUnitario =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionCargaMasiva.Ncm:
								var dato = ObtenerDatoString(currentRow.GetCell(campo.Value),
									formatter,
									evaluador);
								// Removes all spaces and upper-cases the NCM; no dots are added in
								// this import.
								dato = dato?
									.Replace(" ", "")?
									.ToUpper();
								catalogoItem.Ncm = dato;
								break;

							case CamposSeleccionCargaMasiva.PaisOrigen:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									// An exact, case-sensitive match with a reference country code
									// is stored directly as the country code.
									if (paises.FirstOrDefault(p => p.Codigo == datoCelda) != null)
									{
										catalogoItem.CodigoPaisOrigen = datoCelda;
									}
									else
									{
										// Otherwise a dialog is shown only when neither a stored
										// mapping nor one created earlier in this import matches
										// the text case-insensitively.
										if (!mapeoPaises.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											datoCelda)) &&
										    !mapeoPaisesAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											    datoCelda)))
										{
											var resultado =
												IngresoPaisExcel.Mostrar(datoCelda, out var codigoPaisSeleccionado);
											if (resultado != DialogResult.OK)
											{
												// Cancelling drops every row read so far and every
												// mapping created so far; the caller receives false
												// and nulls.
												return (false, null, null, null, null);
											}

											mapeoPaisesAGuardar.Add(new MapeoPaisCargaMasiva
											{
												CodigoPais = codigoPaisSeleccionado,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										// Whether the mapping already existed or was just created,
										// only the raw cell text is kept on the article, and
										// CodigoPaisOrigen stays empty. The code is resolved later
										// from the mapping.
										catalogoItem.ValorPaisOrigenExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionCargaMasiva.UnidadDeclarada:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									// Same resolution as for the country: exact code, existing or
									// pending mapping, or a dialog, using the unit reference list
									// and the unit mappings.
									if (unidades.FirstOrDefault(u => u.Codigo == datoCelda) != null)
									{
										catalogoItem.CodigoUnidadDeclarada = datoCelda;
									}
									else
									{
										if (!mapeoUnidad.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
														datoCelda)) &&
												!mapeoUnidadAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
														datoCelda)))
										{
											var resultado =
												IngresoUnidadExcel.Mostrar(datoCelda,
													out var codigoUnidadSeleccionado);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null);
											}

											mapeoUnidadAGuardar.Add(new MapeoUnidadCargaMasiva
											{
												CodigoUnidad = codigoUnidadSeleccionado,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										catalogoItem.ValorUnidadExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionCargaMasiva.EstadoMercaderia:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									// Same resolution for goods states, with their own reference
									// list, mappings and dialog.
									if (estadosMerc.FirstOrDefault(e => e.Codigo == datoCelda) != null)
									{
										catalogoItem.CodigoEstadoMercaderia = datoCelda;
									}
									else
									{
										if (!mapeoEstadoMer.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
													datoCelda)) &&
												!mapeoEstadoMercaderiaAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor, datoCelda)))
										{
											var resultado =
												IngresoEstadoMercExcel.Mostrar(datoCelda,
													out var codigoEstadoMerc);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null);
											}

											mapeoEstadoMercaderiaAGuardar.Add(new MapeoEstadoMercaderiaCargaMasiva
											{
												CodigoEstadoMercaderia = codigoEstadoMerc,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										catalogoItem.ValorEstadoMercaderiaExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionCargaMasiva.Sufijos:
								catalogoItem.Sufijos =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.Marca:
								catalogoItem.Marca =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.Modelo:
								catalogoItem.Modelo =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.Observaciones:
								// The single cell value becomes the only entry of the observations
								// list.
								catalogoItem.Observaciones = new List<string>
								{
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador)
								};
								break;

							case CamposSeleccionCargaMasiva.DJCP:
								catalogoItem.DJCP =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.PrecioUnitario:
								catalogoItem.PrecioUnitario =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionCargaMasiva.CertificadoOrigen:
								var celda = currentRow.GetCell(campo.Value);
								// The text is upper-cased before comparison, so "si", "Sí" and
								// "NO" are all accepted.
								var datoCertificado =
									ObtenerDatoString(celda, formatter, evaluador)?.ToUpper();

								if (datoCertificado == "SI" || datoCertificado == "SÍ")
								{
									catalogoItem.CertificadoOrigen = true;
								}
								else if (datoCertificado == "NO")
								{
									catalogoItem.CertificadoOrigen = false;
								}
								else
								{
									// Any other text, a blank cell included, stops the import. The
									// message names the cell in Excel notation; for example column
									// index 2 on row index 4 gives "C5".
									throw new InvalidOperationException("La celda " + GetExcelColumnName(campo.Value) +
									                                    (i + 1) +
									                                    " no tiene un valor valido. Para el certificado de origen" +
									                                    " el valor de la celda debe ser SI o NO");
								}
								break;

							case CamposSeleccionCargaMasiva.Estado:
								catalogoItem.Estado =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijoABAI:
								catalogoItem.SufijoABAI =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijoAS:
								catalogoItem.SufijoAS =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijosParcial:
								catalogoItem.SufijosParcial =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijoZA:
								// The three Z suffixes are whole numbers taken as the floor of the
								// cell's number, so 2.9 is stored as 2; an empty cell throws.
								catalogoItem.SufijoZA = ObtenerDatoInt(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijoZB:
								catalogoItem.SufijoZB = ObtenerDatoInt(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionCargaMasiva.SufijoZC:
								catalogoItem.SufijoZC = ObtenerDatoInt(currentRow.GetCell(campo.Value), evaluador);
								break;
						}
					}

					listaArticulos.Add(catalogoItem);
				}
			}

			// Timestamps are set only after every row has been read, so a cancelled or failed
			// import never reaches this point.
			foreach (var item in listaArticulos)
			{
				item.CreadoEl = DateTime.Now;
				item.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeo in mapeoPaisesAGuardar)
			{
				mapeo.CreadoEl = DateTime.Now;
				mapeo.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeoUnidadNuevo in mapeoUnidadAGuardar)
			{
				mapeoUnidadNuevo.CreadoEl = DateTime.Now;
				mapeoUnidadNuevo.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeoEstadoMerNuevo in mapeoEstadoMercaderiaAGuardar)
			{
				mapeoEstadoMerNuevo.CreadoEl = DateTime.Now;
				mapeoEstadoMerNuevo.ModificadoEl = DateTime.Now;
			}

			// The first element is true only when every row was read without a cancelled dialog;
			// callers should check it before using the lists.
			return (true, listaArticulos, mapeoPaisesAGuardar, mapeoUnidadAGuardar, mapeoEstadoMercaderiaAGuardar);
		}

		/// <returns>Tuple. Item 1 True: Si el análisis fue exitoso, False: El usuario cancelo el análisis de países desconocidos.
		/// Item 2: Tuple. Datos de la caratula a guardar. Item 3: Datos de articulos a guardar.
		/// Item 4: Tuple. Mapeos de país a guardar. Item 5. Mapeos de unidad a guardar </returns>
		public static async Task<(bool alGuardar,
			CaratulaProcesoExcel caratula,
			IEnumerable<ArticuloProcesoExcel> listaArticulos,
			IEnumerable<MapeoPaisCargaMasiva> mapeoPaisesAGuardar,
			IEnumerable<MapeoUnidadCargaMasiva> mapeoUnidadAGuardar,
			IEnumerable<MapeoEstadoMercaderiaCargaMasiva> mapeoEstadoMercaderiaAGuardar)>
			ImportarDatosExcel(int primeraFila, int? ultimaFila, string interno, string catalogo, string unidadDeclarada,
				string marca, bool forzarMarca, string presentacion, bool forzarPresentacion, bool formatoNcm, bool borrarGuiones, IWorkbook excel,
				Dictionary<CamposSeleccionProcesoExcel, int> campos)
		{
			// Same loading and pending-mapping setup as the bulk catalog import, but it builds
			// process articles together with a header record.
			var paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();
			var unidades = await Program.GetMongoDA().BuscarDatosGenericos<Unidad>();
			var estadosMerc = await Program.GetMongoDA().BuscarDatosGenericos<EstadoMercaderia>();

			var mapeoPaises = await Program.GetMongoDA().SelectMapeosPais();
			var mapeoUnidad = await Program.GetMongoDA().SelectMapeosUnidad();
			var mapeoEstadoMer = await Program.GetMongoDA().SelectMapeosEstadoMercaderia();
			List<MapeoPaisCargaMasiva> mapeoPaisesAGuardar = new List<MapeoPaisCargaMasiva>();
			List<MapeoUnidadCargaMasiva> mapeoUnidadAGuardar = new List<MapeoUnidadCargaMasiva>();
			List<MapeoEstadoMercaderiaCargaMasiva> mapeoEstadoMercaderiaAGuardar =
				new List<MapeoEstadoMercaderiaCargaMasiva>();
			// The header records the options and the field-to-column mapping used. Each field is
			// stored by its enum name with its column index, so the same import settings can be
			// read back later.
			CaratulaProcesoExcel caratula = new CaratulaProcesoExcel
			{
				Campos = campos.Select(c => new CampoCaratulaExcel{ Campo = c.Key.ToString(), Columna = c.Value}).ToList(),
				Carpeta = interno,
				NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
				EmpresaId = Program.UsuarioActual.EmpresaActual,
				CreadoPor = Program.UsuarioActual.Id,
				ModificadoPor = Program.UsuarioActual.Id,
				Catalogo = catalogo,
				DarFormatoNCM = formatoNcm,
				EliminarGuionesNroArticulo = borrarGuiones,
				Marca = marca,
				ForzarMarca = forzarMarca,
				Presentacion = presentacion,
				ForzarPresentacion = forzarPresentacion,
				UnidadPorDefecto = unidadDeclarada,
				PrimeraFila = primeraFila,
				UltimaFila = ultimaFila
			};

			List<ArticuloProcesoExcel> listaArticulos = new List<ArticuloProcesoExcel>();

			DataFormatter formatter = new DataFormatter();
			IFormulaEvaluator evaluador = excel.GetCreationHelper().CreateFormulaEvaluator();

			ISheet worksheet = excel.GetSheetAt(excel.FirstVisibleTab);
			if (primeraFila > worksheet.LastRowNum)
				throw new Exception($"El Excel tiene {worksheet.LastRowNum + 1} filas pero indicó que el encabezado es la fila {primeraFila + 1}");
			if (ultimaFila > worksheet.LastRowNum + 1)
				ultimaFila = worksheet.LastRowNum + 1;

			for (int i = primeraFila; i <= (ultimaFila.HasValue ? ultimaFila.Value - 1 : worksheet.LastRowNum); i++)
			{
				IRow currentRow = worksheet.GetRow(i);
				// Same empty-row rule as the catalog import; skipped rows leave gaps in LineaNro.
				if (currentRow != null && !currentRow.Cells.All(c => c.CellType == CellType.Blank ||
				                                                     (c.CellType == CellType.String &&
				                                                      string.IsNullOrWhiteSpace(c.StringCellValue))))
				{
					// LineaNro is the zero-based sheet row, not a count of imported articles.
					var articulo = new ArticuloProcesoExcel
					{
						Carpeta = caratula.Carpeta,
						LineaNro = i,
						CatalogoId = catalogo,
						NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
						EmpresaId = Program.UsuarioActual.EmpresaActual,
						CreadoPor = Program.UsuarioActual.Id,
						ModificadoPor = Program.UsuarioActual.Id
					};

					foreach (var campo in campos)
					{
						string datoCelda;
						switch (campo.Key)
						{
							case CamposSeleccionProcesoExcel.Cantidad:
								var cantidad = ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								// Zero, negative, blank and non-numeric quantities all stop the
								// import, the last two through ObtenerDatoDecimal.
								if(cantidad <= 0)
									throw new Exception("La cantidad de un articulo debe ser mayor a cero");
								articulo.CantidadDeclarada = cantidad;
								break;

							case CamposSeleccionProcesoExcel.CodigoArticulo:
								var codigo= ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								// With borrarGuiones both the ASCII hyphen and the full-width
								// hyphen are removed, so "AB-12" gives "AB12". Without it,
								// full-width hyphens are changed to ASCII ones, so both spellings
								// give the same code.
								if (borrarGuiones)
								{
									codigo = codigo.Replace("-", "").Replace("－", "");
								}
								else
								{
									codigo = codigo.Replace("－", "-");
								}
								
								articulo.Codigo = codigo;
								break;

							case CamposSeleccionProcesoExcel.DescripcionRensatix:
								articulo.DescripcionRensatix =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.Descripcion:
								articulo.Descripcion =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.FechaArribo:
								// Only cells formatted as dates are accepted; a date typed as text
								// throws.
								articulo.FechaArribo =
									ObtenerDatoFecha(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.FechaEmbarque:
								articulo.FechaEmbarque =
									ObtenerDatoFecha(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.KgNeto:
								articulo.KgNeto =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.Marca:
								articulo.Marca =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador)
										.ReemplazarCaracteresInvalidosSufijos();
								break;

							case CamposSeleccionProcesoExcel.Modelo:
								articulo.Modelo =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador)
										.ReemplazarCaracteresInvalidosSufijos();
								break;

							case CamposSeleccionProcesoExcel.Presentacion:
								articulo.Presentacion =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador)
										.ReemplazarCaracteresInvalidosSufijos();
								break;

							case CamposSeleccionProcesoExcel.FechaVencimiento:
								// The expiry date is kept as display text, unlike the arrival and
								// shipment dates, so any format the sheet shows is accepted.
								articulo.FechaVencimiento =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.Ncm:
								var dato = ObtenerDatoString(currentRow.GetCell(campo.Value),
									formatter,
									evaluador);
								dato = dato?
									.Replace(" ", "")?
									.ToUpper();
								// Dots are only added when formatting is requested and the cleaned
								// value has exactly 12 characters; values of any other length are
								// kept as they are.
								if (formatoNcm && dato.Length == 12)
								{
									dato = AgregarPuntosANcm(dato);
								}
								articulo.NCM = dato;
								break;

							case CamposSeleccionProcesoExcel.NumeroFactura:
								articulo.FacturaNro =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.Total:
								var total = ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								// The FOB total follows the same rule as the quantity: it must be
								// a number above zero.
								if(total <= 0)
									throw new Exception("El total FOB debe ser mayor a cero");
								articulo.FobTotal = total;
								break;

							case CamposSeleccionProcesoExcel.PaisOrigen:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									if (paises.FirstOrDefault(p => p.Codigo == datoCelda) != null)
									{
										articulo.CodigoPaisOrigen = datoCelda;
									}
									else
									{

										if (!mapeoPaises.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											    datoCelda)) &&
										    !mapeoPaisesAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											    datoCelda)))
										{
											var resultado =
												IngresoPaisExcel.Mostrar(datoCelda, out var codigoPaisSeleccionado);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null, null);
											}
	
											mapeoPaisesAGuardar.Add(new MapeoPaisCargaMasiva
											{
												CodigoPais = codigoPaisSeleccionado,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										articulo.ValorPaisOrigenExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionProcesoExcel.PaisProcedencia:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									// The origin country and the country of provenance share one
									// pending mapping list. A value the user mapped for one column
									// is not asked again for the other.
									if (paises.FirstOrDefault(p => p.Codigo == datoCelda) != null)
									{
										articulo.CodigoPaisProcedencia = datoCelda;
									}
									else
									{
										if (!mapeoPaises.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											    datoCelda)) &&
										    !mapeoPaisesAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
											    datoCelda)))
										{
											var resultado =
												IngresoPaisExcel.Mostrar(datoCelda, out var codigoPaisSeleccionado);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null, null);
											}

											mapeoPaisesAGuardar.Add(new MapeoPaisCargaMasiva
											{
												CodigoPais = codigoPaisSeleccionado,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										articulo.ValorPaisProcedenciaExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionProcesoExcel.UnidadDeclarada:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									// When the unit text is not an exact code,
									// CodigoUnidadDeclarada stays empty here. The default unit
									// applied after the switch then fills it whenever one is
									// given.
									if (unidades.FirstOrDefault(u => u.Codigo == datoCelda) != null)
									{
										articulo.CodigoUnidadDeclarada = datoCelda;
									}
									else
									{
										if (!mapeoUnidad.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
												datoCelda)) &&
											!mapeoUnidadAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
												datoCelda)))
										{
											var resultado =
												IngresoUnidadExcel.Mostrar(datoCelda,
													out var codigoUnidadSeleccionado);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null, null);
											}

											mapeoUnidadAGuardar.Add(new MapeoUnidadCargaMasiva
											{
												CodigoUnidad = codigoUnidadSeleccionado,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										articulo.ValorUnidadDeclaradaExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionProcesoExcel.KgNetoUnitario:
								articulo.KgNetoUnitario =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.EstadoMercaderia:
								datoCelda = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								if (!string.IsNullOrWhiteSpace(datoCelda))
								{
									if (estadosMerc.FirstOrDefault(e => e.Codigo == datoCelda) != null)
									{
										articulo.EstadoMercaderia = datoCelda;
									}
									else
									{
										if (!mapeoEstadoMer.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
												datoCelda)) &&
											!mapeoEstadoMercaderiaAGuardar.Any(m => stringComparerCaseInsensitive.Equals(m.Valor,
												datoCelda)))
										{
											var resultado =
												IngresoEstadoMercExcel.Mostrar(datoCelda,
													out var codigoEstadoMerc);
											if (resultado != DialogResult.OK)
											{
												return (false, null, null, null, null, null);
											}

											mapeoEstadoMercaderiaAGuardar.Add(new MapeoEstadoMercaderiaCargaMasiva
											{
												CodigoEstadoMercaderia = codigoEstadoMerc,
												Valor = datoCelda,
												NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
												CreadoPor = Program.UsuarioActual.Id,
												ModificadoPor = Program.UsuarioActual.Id
											});
										}

										articulo.ValorEstadoMercaderiaExcel = datoCelda;
									}
								}

								break;

							case CamposSeleccionProcesoExcel.Filler:
								articulo.Filler =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.DJCP:
								articulo.DJCP = ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.PrecioUnitario:
								articulo.PrecioUnitario =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.InsumosAConsumo:
								articulo.InsumosAConsumo =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.InsumosTemporales:
								articulo.InsumosTemporales =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.AjusteIncluir:
								articulo.AjusteIncluir =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.AjusteDeducir:
								articulo.AjusteDeducir =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;

							case CamposSeleccionProcesoExcel.Otros:
								articulo.Otros =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.Sufijos:
								articulo.Sufijos =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								// Makes sure a non-blank suffix string ends in a hyphen, so "AB"
								// becomes "AB-" and "AB-" is left as it is.
								if (!string.IsNullOrWhiteSpace(articulo.Sufijos) && !articulo.Sufijos.EndsWith("-"))
									articulo.Sufijos += "-";
								// Set whenever the full-suffix column is mapped, even when this
								// row's cell is blank.
								articulo.SufijosCompletoSeleccionado = true;
								break;

							case CamposSeleccionProcesoExcel.SufijosParcial:
								articulo.SufijosParcial =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.SufijoABAI:
								articulo.SufijoABAI =
									ObtenerDatoString(currentRow.GetCell(campo.Value), formatter, evaluador);
								break;

							case CamposSeleccionProcesoExcel.CantidadEstadistica:
								articulo.CantidadEstadistica =
									ObtenerDatoDecimal(currentRow.GetCell(campo.Value), evaluador);
								break;
						}
					}

					// Runs after all fields are read, so both inputs are already set. With
					// quantity 3 and unit price 12.5 the FOB total is 37.5. A mapped Total column
					// always wins.
					if (campos.ContainsKey(CamposSeleccionProcesoExcel.PrecioUnitario) &&
					    !campos.ContainsKey(CamposSeleccionProcesoExcel.Total))
					{
						articulo.FobTotal = articulo.CantidadDeclarada * articulo.PrecioUnitario;
					}

					// Must run before the weight step, which can use the unit code to convert the
					// quantity.
					if (string.IsNullOrWhiteSpace(articulo.CodigoUnidadDeclarada) &&
					    !string.IsNullOrWhiteSpace(unidadDeclarada))
					{
						articulo.CodigoUnidadDeclarada = unidadDeclarada;
					}

					// A mapped KgNeto column is always kept. Otherwise the quantity times the unit
					// weight is used if that column is mapped. Failing that, the quantity is
					// scaled when the declared unit can be converted to unit code "01", and if
					// none of these apply the weight keeps its default.
					if (!campos.ContainsKey(CamposSeleccionProcesoExcel.KgNeto))
					{
						if (campos.ContainsKey(CamposSeleccionProcesoExcel.KgNetoUnitario))
						{
							articulo.KgNeto = articulo.CantidadDeclarada * articulo.KgNetoUnitario;
						}
						else if (!string.IsNullOrWhiteSpace(articulo.CodigoUnidadDeclarada) &&
						         ConversorUnidadMedida.SePuedeConvertir("01", articulo.CodigoUnidadDeclarada))
						{
							articulo.KgNeto =
								articulo.CantidadDeclarada *
								ConversorUnidadMedida.ObtenerEscala(articulo.CodigoUnidadDeclarada, "01");
						}
					}
					
					// The Marca argument fills blank brands, and replaces every brand when
					// forzarMarca is set.
					if (string.IsNullOrWhiteSpace(articulo.Marca) || forzarMarca)
					{
						articulo.Marca = marca;
					}
					
					// Presentation follows the same rule, using forzarPresentacion.
					if (string.IsNullOrWhiteSpace(articulo.Presentacion) || forzarPresentacion)
					{
						articulo.Presentacion = presentacion;
					}

					listaArticulos.Add(articulo);
				}
			}

			// Header, articles and new mappings are stamped only after the loop, so cancelled or
			// failed imports leave nothing stamped.
			caratula.CreadoEl = DateTime.Now;
			caratula.ModificadoEl = DateTime.Now;
			foreach (var item in listaArticulos)
			{
				item.CreadoEl = DateTime.Now;
				item.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeo in mapeoPaisesAGuardar)
			{
				mapeo.CreadoEl = DateTime.Now;
				mapeo.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeoUnidadNuevo in mapeoUnidadAGuardar)
			{
				mapeoUnidadNuevo.CreadoEl = DateTime.Now;
				mapeoUnidadNuevo.ModificadoEl = DateTime.Now;
			}

			foreach (var mapeoEstadoMerNuevo in mapeoEstadoMercaderiaAGuardar)
			{
				mapeoEstadoMerNuevo.CreadoEl = DateTime.Now;
				mapeoEstadoMerNuevo.ModificadoEl = DateTime.Now;
			}

			return (true, caratula, listaArticulos, mapeoPaisesAGuardar, mapeoUnidadAGuardar, mapeoEstadoMercaderiaAGuardar);
		}

		private static void CrearCeldaConCellStyle(IRow fila, int columna, string valor, ICellStyle estilo)
		{
			// Creates the cell, writes the text and applies the given style; used for the header
			// and title cells.
			var celda = fila.CreateCell(columna);
			celda.SetCellValue(valor);
			celda.CellStyle = estilo;
		}

		/// <summary>
		/// Builds a new .xlsx workbook with a title in row 0, headers in row 1 and one article per
		/// row from row 2.
		/// </summary>
		public static void ExportarReporteArticulos(string pathArchivoExcel, string titulo,
			IList<ArticuloProcesoExcel> articulos)
		{
			XSSFWorkbook wb = new XSSFWorkbook();
			ISheet hoja = wb.CreateSheet();

			IRow fila = hoja.CreateRow(1);

			var estiloFuente = CrearEstilo("Calibri", 12, true, wb);

			CrearCeldaConCellStyle(fila, 0, "Nro. Artículo", estiloFuente);
			CrearCeldaConCellStyle(fila, 1, "Descripción", estiloFuente);
			CrearCeldaConCellStyle(fila, 2, "Fob Total", estiloFuente);
			CrearCeldaConCellStyle(fila, 3, "NCM", estiloFuente);
			CrearCeldaConCellStyle(fila, 4, "Sufijos", estiloFuente);
			// The Error header is written only when some article is not OK. The state description
			// in column 5 is written for every article.
			if(articulos.Any(a => a.EstadoArticulo != EstadoArticuloProcesoExcel.OK))
				CrearCeldaConCellStyle(fila, 5, "Error", estiloFuente);

			for (int i = 0; i < articulos.Count; i++)
			{
				fila = hoja.CreateRow(i + 2);
				var articulo = articulos[i];
				fila.CreateCell(0).SetCellValue(articulo.Codigo);
				fila.CreateCell(1).SetCellValue(articulo.Descripcion);
				// FobTotal is converted to double because cells hold numbers as double.
				fila.CreateCell(2).SetCellValue((double) articulo.FobTotal);
				// When the article has no NCM of its own, the catalog NCM is shown if there is
				// one.
				if (string.IsNullOrWhiteSpace(articulo.NCM) && !string.IsNullOrWhiteSpace(articulo.NCMCatalogo))
				{
					fila.CreateCell(3).SetCellValue(articulo.NCMCatalogo);
				}
				else
				{
					fila.CreateCell(3).SetCellValue(articulo.NCM);
				}

				fila.CreateCell(4).SetCellValue(articulo.Sufijos);
				fila.CreateCell(5).SetCellValue(articulo.EstadoArticulo.GetDescription());
			}

			// Columns are sized before the title row exists, so the long title in A1 does not
			// widen column A.
			for (int i = 0; i < 6; i++)
			{
				hoja.AutoSizeColumn(i);
			}

			// The title row is created last but sits at index 0, above the headers.
			fila = hoja.CreateRow(0);
			var estiloTitulo = CrearEstilo("Calibri", 16, true, wb);
			CrearCeldaConCellStyle(fila, 0, titulo, estiloTitulo);

			// FileMode.Create replaces any file already at the path.
			using (var sw = new FileStream(pathArchivoExcel, FileMode.Create))
			{
				wb.Write(sw);
			}
		}

		/// <summary>
		/// Each call adds a new font and cell style to the workbook. FontHeight is in twentieths of
		/// a point, so size 12 becomes 240.
		/// </summary>
		private static ICellStyle CrearEstilo(string nombreFuente, int tamaño, bool negrita, IWorkbook wb)
		{
			var font = wb.CreateFont();
			font.FontName = nombreFuente;
			font.FontHeight = tamaño * 20;
			font.IsBold = negrita;
			var estilo = wb.CreateCellStyle();
			estilo.SetFont(font);
			return estilo;
		}

		
		/// <summary>
		/// Returns the cell's value as Excel would show it, with formulas evaluated, and trims it
		/// so spaces around a value do not affect code lookups or checks for blank.
		/// </summary>
		private static string ObtenerDatoString(ICell celda, DataFormatter formatter, IFormulaEvaluator evaluador)
		{
			return formatter.FormatCellValue(celda, evaluador).Trim();
		}

		/// <summary>
		/// Turns a zero-based column index into Excel letters, as used in error messages. 0 gives
		/// "A" and 25 gives "Z". For 26 the first pass gives modulo 0 ("A") and dividend 1, and the
		/// second adds another "A", giving "AA"; 27 gives "AB".
		/// </summary>
		private static string GetExcelColumnName(int columnNumber)
		{
			var dividend = columnNumber + 1;
			var columnName = String.Empty;
			while (dividend > 0)
			{
				int modulo = (dividend - 1) % 26;
				columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
				dividend = (dividend - modulo) / 26;
			}

			return columnName;
		}

		/// <summary>
		/// es-AR is tried first, so "1.234,5" gives 1234.5. The invariant culture is only used when
		/// es-AR rejects the text. On failure the result is 0 and the method returns false.
		/// </summary>
		private static bool ParsearStringDouble(string str, out double valor)
		{
			if (double.TryParse(str, NumberStyles.Number, new CultureInfo("es-AR"), out valor))
			{
				return true;
			}

			if (double.TryParse(str, NumberStyles.Number, CultureInfo.InvariantCulture, out valor))
			{
				return true;
			}

			valor = 0;
			return false;
		}

		/// <summary>
		/// Same two-step parse as ParsearStringDouble, but into decimal.
		/// </summary>
		private static bool ParsearStringDecimal(string str, out decimal valor)
		{
			if (decimal.TryParse(str, NumberStyles.Number, new CultureInfo("es-AR"), out valor))
			{
				return true;
			}

			if (decimal.TryParse(str, NumberStyles.Number, CultureInfo.InvariantCulture, out valor))
			{
				return true;
			}

			valor = 0;
			return false;
		}

		/// <summary>
		/// Floors rather than rounds, so 2.9 gives 2 and -0.5 gives -1. All failures come from
		/// ObtenerDatoDouble.
		/// </summary>
		private static int ObtenerDatoInt(ICell celda, IFormulaEvaluator evaluador)
		{
			return (int) Math.Floor(ObtenerDatoDouble(celda, evaluador));
		}

		/// <summary>
		/// Accepts numeric cells, formulas that evaluate to a number or to parseable text, and text
		/// cells that parse as numbers. Blank, boolean, error and unparseable cells throw, with the
		/// cell address in the message.
		/// </summary>
		private static double ObtenerDatoDouble(ICell celda, IFormulaEvaluator evaluador)
		{
			if (celda != null)
			{
				if (celda.CellType == CellType.Numeric)
				{
					return celda.NumericCellValue;
				}

				if (celda.CellType == CellType.Formula)
				{
					var valor = evaluador.Evaluate(celda);
					if (valor.CellType == CellType.Numeric)
					{
						return valor.NumberValue;
					}

					// A formula that returns text is parsed with the same two cultures as a text
					// cell.
					if (valor.CellType == CellType.String && ParsearStringDouble(valor.StringValue, out var numero))
					{
						return numero;
					}
				}
				else if (celda.CellType == CellType.String && ParsearStringDouble(celda.StringCellValue, out var numero))
				{
					return numero;
				}

				throw new InvalidOperationException("Intentó obtener número de celda " +
				                                    GetExcelColumnName(celda.ColumnIndex) + (celda.RowIndex + 1));
			}

			// A column that does not exist in the row arrives here as null and throws; mapped
			// numeric columns therefore have to be filled on every imported row.
			throw new InvalidOperationException("Intentó obtener número de celda null");
		}

		/// <summary>
		/// Follows the same order and failure rules as ObtenerDatoDouble, but returns a decimal for
		/// quantities, prices and weights.
		/// </summary>
		private static decimal ObtenerDatoDecimal(ICell celda, IFormulaEvaluator evaluador)
		{
			if (celda != null)
			{
				if (celda.CellType == CellType.Numeric)
				{
					// Numeric cells hold doubles, so the value is converted to decimal from a
					// double.
					return Convert.ToDecimal(celda.NumericCellValue);
				}

				if (celda.CellType == CellType.Formula)
				{
					var valor = evaluador.Evaluate(celda);
					if (valor.CellType == CellType.Numeric)
					{
						return Convert.ToDecimal(valor.NumberValue);
					}

					if (valor.CellType == CellType.String && ParsearStringDecimal(valor.StringValue, out var numero))
					{
						return numero;
					}
				}
				else if (celda.CellType == CellType.String && ParsearStringDecimal(celda.StringCellValue, out var numero))
				{
					return numero;
				}

				throw new InvalidOperationException("Intentó obtener número de celda " +
				                                    GetExcelColumnName(celda.ColumnIndex) + (celda.RowIndex + 1));
			}

			throw new InvalidOperationException("Intentó obtener número de celda null");
		}

		/// <summary>
		/// Accepts only cells whose number format is a date: either a plain number, or a formula
		/// that evaluates to a number. That number is turned from an Excel serial date into a
		/// DateTime.
		/// </summary>
		private static DateTime ObtenerDatoFecha(ICell celda, IFormulaEvaluator evaluador)
		{
			if (celda != null)
			{
				if (DateUtil.IsCellDateFormatted(celda))
				{
					if (celda.CellType == CellType.Numeric)
					{
						return celda.DateCellValue;
					}
					
					if (celda.CellType == CellType.Formula)
					{
						var valor = evaluador.Evaluate(celda);
						if (valor.CellType == CellType.Numeric)
						{
							return DateUtil.GetJavaDate(valor.NumberValue);
						}
					}
				}

				// Reached for cells not formatted as dates, including dates written as text, and
				// for date-formatted cells that are not numeric.
				throw new InvalidOperationException("Intentó obtener fecha de celda " +
				                                    GetExcelColumnName(celda.ColumnIndex) + (celda.RowIndex + 1));
			}

			throw new InvalidOperationException("Intentó obtener fecha de celda null");
		}
	}
}
