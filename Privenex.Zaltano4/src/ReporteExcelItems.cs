/*
 * Builds an Excel workbook with five reports named Items, Subitems, Ventajas, Informacion
 * Complementaria and Liquidacion from the collections given to Generar, and writes it to pathXls.
 * First it loads the unit and country catalogs, so that two local lookup functions can turn code
 * columns into descriptions. Each report receives rows that are already filtered and sorted, and
 * then its columns are declared one by one. The file is produced by the final GenerarExcel call,
 * after every report has been configured.
 */
using Privenex.LibReporteExcel4;
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;

namespace Privenex.Zaltano4
{
	public static class ReporteExcelItems
	{
		public static async Task Generar(string pathXls, IEnumerable<Item> items, IEnumerable<SubitemAgrupado> subitems, IEnumerable<VentajaItem> ventajas, IEnumerable<InformacionComplementariaItem> informacionComplementaria, IEnumerable<LiquidacionItem> liquidacionItems)
		{
			// Only the liquidation rows are allowed to be null here; a null becomes an empty
			// sequence, so the Liquidacion report is still added with no rows.
			liquidacionItems = liquidacionItems ?? Enumerable.Empty<LiquidacionItem>();

			// The two catalogs are fetched one after another before the workbook object is
			// created, so a failed lookup ends Generar early.
			var unidades = await Program.GetMongoDA().BuscarDatosGenericos<Unidad>();

			// ToDictionary throws if two entries share a Codigo or a Codigo is null, so catalog
			// codes must be unique.
			var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);

			var paises = await Program.GetMongoDA().BuscarDatosGenericos<Pais>();

			var dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);

			// These lookups serve as column formatters. A null code is looked up as the empty
			// string instead of throwing, and an unknown code yields null, so a unit code missing
			// from the catalog leaves the cell without a description.
			string funcUnidades(string codigo) => dictUnidades.TryGetValue(codigo ?? "", out string aux) ? aux : null;
			string funcPaises(string codigo) => dictPaises.TryGetValue(codigo ?? "", out string aux) ? aux : null;

			// The comparison is exact and case-sensitive: "out.xlsx" selects Xlsx, while
			// "out.XLSX" or "out.xls" selects Xls.
			FormatoExcel formatoExcel = Path.GetExtension(pathXls) == ".xlsx" ? FormatoExcel.Xlsx : FormatoExcel.Xls;

			var libro = new LibroReporteExcel(formatoExcel);

			// Rows with NroItem 0 are left out and the rest are sorted ascending by item number;
			// only this report asks for totals.
			var reporteExcelItems = libro.AgregarReporte(items.Where(i => i.NroItem != 0).OrderBy(i => i.NroItem).ToList(), "Items", agregarTotales: true);

			// The "0000" format pads the number to four digits, so item 7 appears as 0007.
			reporteExcelItems.AgregarColumna("Nro Item", nameof(Item.NroItem), formatoColumna: "0000");
			reporteExcelItems.AgregarColumna("Articulo", nameof(Item.IdArticulo));
			reporteExcelItems.AgregarColumna("Ncm");
			// Unit and country columns show the catalog description through the lookup functions
			// rather than the raw code.
			reporteExcelItems.AgregarColumnaConFuncionFormato<string>("Unidad", nameof(Item.CodigoUnidadDeclarada), funcUnidades);
			reporteExcelItems.AgregarColumna("Cantidad", nameof(Item.CantidadDeclarada));
			reporteExcelItems.AgregarColumna("Naladisa");
			reporteExcelItems.AgregarColumnaConFuncionFormato<string>("Unidad Estadistica", nameof(Item.CodigoUnidadEstadistica), funcUnidades);
			reporteExcelItems.AgregarColumna("Cantidad Estadistica", nameof(Item.CantidadEstadistica));
			// Five decimals are kept for the unit price, so 1.5 appears as 1.50000.
			reporteExcelItems.AgregarColumna("Precio Unitario", nameof(Item.PrecioUnitario), formatoColumna: "0.00000");
			reporteExcelItems.AgregarColumna("FOB", nameof(Item.TotalFob));
			reporteExcelItems.AgregarColumnaConFuncionFormato<string>("Pais Origen", nameof(Item.CodigoPaisOrigen), funcPaises);
			reporteExcelItems.AgregarColumnaConFuncionFormato<string>("Pais Procedencia", nameof(Item.CodigoPaisProcedencia), funcPaises);
			reporteExcelItems.AgregarColumna("Estado Mercaderia", nameof(Item.CodigoEstadoMercaderia));
			reporteExcelItems.AgregarColumna("Kg Bruto", nameof(Item.KgBruto));
			reporteExcelItems.AgregarColumna("Kg Neto", nameof(Item.KgNeto));
			reporteExcelItems.AgregarColumna("Filler");
			reporteExcelItems.AgregarColumna("Codigo Prorrateo", nameof(Item.CodigoProrrateo));
			reporteExcelItems.AgregarColumna("Insumos A Consumo", nameof(Item.InsumosAConsumo));
			reporteExcelItems.AgregarColumna("Insumos Temporales", nameof(Item.InsumosTemporales));
			reporteExcelItems.AgregarColumna("Bien de Uso", nameof(Item.BienUso));
			reporteExcelItems.AgregarColumna("DJCP", nameof(Item.CodigoEAN));
			reporteExcelItems.AgregarColumna("Ajuste A Incluir", nameof(Item.AjusteIncluir));
			reporteExcelItems.AgregarColumna("Ajuste A Deducir", nameof(Item.AjusteDeducir));
			reporteExcelItems.AgregarColumna("Flete");
			reporteExcelItems.AgregarColumna("Seguro");
			reporteExcelItems.AgregarColumna("Tipo", nameof(Item.TipoItem));
			reporteExcelItems.AgregarColumna("Lista");
			reporteExcelItems.AgregarColumna("Regalias");
			reporteExcelItems.AgregarColumna("Standard");
			reporteExcelItems.AgregarColumna("Coeficiente Expo", nameof(Item.CoeficienteExpo));
			reporteExcelItems.AgregarColumna("Base Imponible", nameof(Item.BaseImponible));
			reporteExcelItems.AgregarColumna("Base IVA", nameof(Item.BaseIva));
			reporteExcelItems.AgregarColumna("Tiene Multas", nameof(Item.CalcularMultas));
			reporteExcelItems.AgregarColumna("Pais Cooperante Anticipo Ganancias", nameof(Item.PaisCooperanteAnticipoGanancias));


			// Subitems are filtered on NroItem 0 in the same way and ordered by item, then by
			// subitem number within each item.
			var reporteExcelSubitems = libro.AgregarReporte(subitems.Where(s => s.NroItem != 0).OrderBy(s => s.NroItem).ThenBy(s => s.NroSubitem).ToList(), "Subitems");

			reporteExcelSubitems.AgregarColumna("Nro Item", nameof(SubitemAgrupado.NroItem), formatoColumna: "0000");
			reporteExcelSubitems.AgregarColumna("Nro Subitem", nameof(SubitemAgrupado.NroSubitem), formatoColumna: "0000");
			reporteExcelSubitems.AgregarColumna("Catalogo", nameof(SubitemAgrupado.IdCatalogo));
			reporteExcelSubitems.AgregarColumna("Articulo", nameof(SubitemAgrupado.IdArticulo));
			reporteExcelSubitems.AgregarColumna("Descripcion");
			reporteExcelSubitems.AgregarColumna("Ncm");
			// nameof(Item.CodigoUnidadDeclarada) yields only the text "CodigoUnidadDeclarada".
			// These columns therefore name members by string, even though the rows are
			// SubitemAgrupado and not Item.
			reporteExcelSubitems.AgregarColumnaConFuncionFormato<string>("Unidad", nameof(Item.CodigoUnidadDeclarada), funcUnidades);
			reporteExcelSubitems.AgregarColumna("Cantidad", nameof(Item.CantidadDeclarada));
			reporteExcelSubitems.AgregarColumna("Naladisa");
			reporteExcelSubitems.AgregarColumnaConFuncionFormato<string>("Unidad Estadistica", nameof(Item.CodigoUnidadEstadistica), funcUnidades);
			reporteExcelSubitems.AgregarColumna("Cantidad Estadistica", nameof(Item.CantidadEstadistica));
			reporteExcelSubitems.AgregarColumna("Unitario", nameof(Item.PrecioUnitario), formatoColumna: "0.00000");
			reporteExcelSubitems.AgregarColumna("FOB", nameof(Item.TotalFob));
			reporteExcelSubitems.AgregarColumnaConFuncionFormato<string>("Pais Origen", nameof(Item.CodigoPaisOrigen), funcPaises);
			reporteExcelSubitems.AgregarColumnaConFuncionFormato<string>("Pais Procedencia", nameof(Item.CodigoPaisProcedencia), funcPaises);
			reporteExcelSubitems.AgregarColumna("Estado Mercaderia", nameof(Item.CodigoEstadoMercaderia));
			reporteExcelSubitems.AgregarColumna("Sufijos");
			reporteExcelSubitems.AgregarColumna("Kg Bruto", nameof(Item.KgBruto));
			reporteExcelSubitems.AgregarColumna("Kg Neto", nameof(Item.KgNeto));
			reporteExcelSubitems.AgregarColumna("Filler");
			reporteExcelSubitems.AgregarColumna("Codigo Prorrateo", nameof(Item.CodigoProrrateo));
			reporteExcelSubitems.AgregarColumna("Insumos A Consumo", nameof(Item.InsumosAConsumo));
			reporteExcelSubitems.AgregarColumna("Insumos Temporales", nameof(Item.InsumosTemporales));
			reporteExcelSubitems.AgregarColumna("Bien de Uso", nameof(Item.BienUso));
			reporteExcelSubitems.AgregarColumna("DJCP", nameof(Item.CodigoEAN));
			reporteExcelSubitems.AgregarColumna("Ajuste A Incluir", nameof(Item.AjusteIncluir));
			reporteExcelSubitems.AgregarColumna("Ajuste A Deducir", nameof(Item.AjusteDeducir));
			reporteExcelSubitems.AgregarColumna("Flete");
			reporteExcelSubitems.AgregarColumna("Seguro");
			reporteExcelSubitems.AgregarColumna("Tipo", nameof(Item.TipoItem));
			reporteExcelSubitems.AgregarColumna("Lista");


			// Advantages, and below them complementary information, are filtered the same way and
			// ordered by item, then by code.
			var reporteExcelVentajas = libro.AgregarReporte(ventajas.Where(v => v.NroItem != 0).OrderBy(v => v.NroItem).ThenBy(v => v.Codigo).ToList(), "Ventajas");

			reporteExcelVentajas.AgregarColumna("Nro Item", nameof(VentajaItem.NroItem), formatoColumna: "0000");
			reporteExcelVentajas.AgregarColumna("Codigo");


			var reporteExcelInformacionComplementaria = libro.AgregarReporte(informacionComplementaria.Where(i => i.NroItem != 0).OrderBy(i => i.NroItem).ThenBy(i => i.Codigo).ToList(), "Informacion Complementaria");

			reporteExcelInformacionComplementaria.AgregarColumna("Nro Item", nameof(InformacionComplementariaItem.NroItem), formatoColumna: "0000");
			reporteExcelInformacionComplementaria.AgregarColumna("Codigo");
			reporteExcelInformacionComplementaria.AgregarColumna("Valor");



			// Unlike the other reports, liquidation rows are not filtered on NroItem, so rows with
			// item 0 are kept and sort first.
			var reporteExcelLiquidacion = libro.AgregarReporte(liquidacionItems.OrderBy(l => l.NroItem).ThenBy(l => l.Codigo).ToList(), "Liquidacion");

			reporteExcelLiquidacion.AgregarColumna("Nro Item", nameof(LiquidacionItem.NroItem), formatoColumna: "0000");
			reporteExcelLiquidacion.AgregarColumna("Codigo");
			reporteExcelLiquidacion.AgregarColumna("Descripcion");
			reporteExcelLiquidacion.AgregarColumna("Porcentaje");
			reporteExcelLiquidacion.AgregarColumna("Base Imponible", nameof(LiquidacionItem.BaseImponible));
			reporteExcelLiquidacion.AgregarColumna("Total");
			reporteExcelLiquidacion.AgregarColumna("PGC");
			reporteExcelLiquidacion.AgregarColumna("Motivo");


			// The workbook goes to pathXls through this call, once all five reports have their
			// rows and columns; its format was already fixed from the extension.
			libro.GenerarExcel(pathXls);
		}
	}
}
