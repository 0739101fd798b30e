using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;
using Privenex.LibReporteExcel4;
using Xunit;

public class LibroReporteExcelTests
{
	public class Fila
	{
		public string Interno { get; set; }
		public DateTime Fecha { get; set; }
		public decimal Total { get; set; }
		public bool BienUso { get; set; }
		public string CodigoPais { get; set; }
	}

	class FormateadorBoolean : FormateadorTipo<bool>
	{
		public override string Formatear(bool valor) => valor ? "S" : "N";
	}

	[Fact]
	public void GeneraXlsxConTituloColumnasFormatoYTotales()
	{
		var filas = new List<Fila>
		{
			new Fila { Interno = "A1", Fecha = new DateTime(2024, 5, 2, 10, 30, 0), Total = 10.5m, BienUso = true, CodigoPais = "200" },
			new Fila { Interno = "A2", Fecha = new DateTime(2024, 5, 3), Total = 4m, BienUso = false, CodigoPais = null },
		};
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

		var libro = new LibroReporteExcel(FormatoExcel.Xlsx);
		var hoja = libro.AgregarReporte(filas, "Hoja1", "Reporte de prueba", agregarTotales: true);
		hoja.AgregarFormateador(new FormateadorBoolean());
		hoja.AgregarColumna("Interno");
		hoja.AgregarColumna("Fecha", "Fecha", "dd/MM/yyyy HH:mm:ss");
		hoja.AgregarColumna("Total");
		hoja.AgregarColumna("Bien Uso", "BienUso");
		// Como las del programa: la búsqueda en el diccionario falla con null, que deja la celda vacía.
		var paises = new Dictionary<string, string> { ["200"] = "ARGENTINA" };
		hoja.AgregarColumnaConFuncionFormato<string>("Pais", "CodigoPais", c => paises.TryGetValue(c, out var pais) ? pais : c);
		hoja.AgregarColumnaVacia("Observaciones");
		libro.GenerarExcel(path);

		IWorkbook leido;
		using (var fs = File.OpenRead(path))
			leido = WorkbookFactory.Create(fs);
		ISheet sheet = leido.GetSheet("Hoja1");
		Assert.Equal("Reporte de prueba", sheet.GetRow(0).GetCell(0).StringCellValue);
		Assert.Equal("Bien Uso", sheet.GetRow(1).GetCell(3).StringCellValue);
		IRow primera = sheet.GetRow(2);
		Assert.Equal("A1", primera.GetCell(0).StringCellValue);
		Assert.Equal(new DateTime(2024, 5, 2, 10, 30, 0), primera.GetCell(1).DateCellValue);
		Assert.Equal("dd/MM/yyyy HH:mm:ss", primera.GetCell(1).CellStyle.GetDataFormatString());
		Assert.Equal(10.5, primera.GetCell(2).NumericCellValue);
		Assert.Equal("S", primera.GetCell(3).StringCellValue);
		Assert.Equal("ARGENTINA", primera.GetCell(4).StringCellValue);
		Assert.Equal(CellType.Blank, sheet.GetRow(3).GetCell(4).CellType);
		Assert.Equal("Total", sheet.GetRow(4).GetCell(0).StringCellValue);
		Assert.Equal(14.5, sheet.GetRow(4).GetCell(2).NumericCellValue);
	}

	[Fact]
	public void PropiedadInexistenteSeRechazaAlAgregarLaColumna()
	{
		var hoja = new LibroReporteExcel().AgregarReporte(new List<Fila>(), "Hoja1");
		Assert.Throws<ArgumentException>(() => hoja.AgregarColumna("No Existe"));
	}
}
