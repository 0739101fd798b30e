using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Privenex.Zaltano4.DA;
using Privenex.Tests.Shared;
using Privenex.Zaltano4.Entidades;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Privenex.Zaltano4.Tests
{
    /// <summary>
    /// Carga masiva de artículos desde Excel (ProcesoExcel.ImportarDatosExcelCargaMasiva) contra los stand-ins, como la
    /// pide ArticulosCatalogoForm: el programa ya inició sesión (Program.UsuarioActual).
    /// </summary>
    public sealed class ProcesoExcelTests : IDisposable
    {
        private readonly Privenex.Tests.Shared.ZaltanoApiStandIn api = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar();
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "ProcesoExcelTests-" + Guid.NewGuid().ToString("N"));

        public ProcesoExcelTests()
        {
            Configuracion.Poner("UrlBaseMongo", api.UrlBase);
            Directory.CreateDirectory(carpeta);
        }

        private static readonly Dictionary<CamposSeleccionCargaMasiva, int> Campos = new Dictionary<CamposSeleccionCargaMasiva, int>
        {
            [CamposSeleccionCargaMasiva.Codigo] = 0,
            [CamposSeleccionCargaMasiva.Descripcion] = 1,
            [CamposSeleccionCargaMasiva.Ncm] = 2,
            [CamposSeleccionCargaMasiva.KgNeto] = 3,
            [CamposSeleccionCargaMasiva.PaisOrigen] = 4,
            [CamposSeleccionCargaMasiva.CertificadoOrigen] = 5,
            [CamposSeleccionCargaMasiva.PrecioUnitario] = 6,
        };

        [Fact]
        public async Task Lee_los_articulos_de_la_planilla_con_las_asignaciones_de_pais_guardadas()
        {
            var (ok, error, usuario) = await Usuario.Login("prueba", "prueba", false, new SerilogLogger(new LoggerConfiguration().CreateLogger()), new Cancelacion());
            Assert.True(ok, error + api.Salida);
            usuario.EmpresaActual = "30712345670";
            var programa = typeof(ProcesoExcel).Assembly.GetType("Privenex.Zaltano4.Program");
            programa.GetProperty("Logger").SetValue(null, new LoggerConfiguration().CreateLogger());
            programa.GetProperty("UsuarioActual").SetValue(null, usuario);
            var da = (MongoDA)programa.GetMethod("GetMongoDA").Invoke(null, null);
            Assert.True((await da.InsertMapeosCargaMasiva(new[] { new MapeoPaisCargaMasiva { NroClientePrivenex = 1, Valor = "CHINA", CodigoPais = "310" } }, null, null)).Item1);

            var planilla = Planilla(
                new object[] { "Código", "Descripción", "NCM", "Kg", "Origen", "Certificado", "Precio" },
                new object[] { "A-1", "  Tornillo  ", "8471.30.12.000 a", 2.5, "china", "Sí", "=2*3" },
                new object[] { "", " ", "", null, "", "", "" },
                new object[] { "A-2", "Tuerca", "7318.16.00.000B", "1,75", "", "no", 4.25 });

            var (completo, articulos, mapeosPais, mapeosUnidad, mapeosEstado) = await ProcesoExcel.ImportarDatosExcelCargaMasiva(1, null, "CAT1", planilla, Campos);

            Assert.True(completo);
            Assert.Empty(mapeosPais);      // "china" ya tenía asignación (sin distinguir mayúsculas): no se pidió
            Assert.Equal(new[] { "A-1", "A-2" }, articulos.Select(a => a.CodigoArticulo));
            var tornillo = articulos.First();
            Assert.Equal(("CAT1", "Tornillo", "8471.30.12.000A", 2.5m, "china", true, 6m),
                (tornillo.CodigoCatalogo, tornillo.Descripcion, tornillo.Ncm, tornillo.KgNetoUnitario, tornillo.ValorPaisOrigenExcel, tornillo.CertificadoOrigen, tornillo.PrecioUnitario));
            var tuerca = articulos.Last();
            Assert.Equal((1.75m, false, 4.25m, (string)null), (tuerca.KgNetoUnitario, tuerca.CertificadoOrigen, tuerca.PrecioUnitario, tuerca.ValorPaisOrigenExcel));
            Assert.All(articulos, a => Assert.Equal(usuario.Id, a.CreadoPor));

            // El certificado de origen solo admite SI o NO: el error nombra la celda.
            var invalida = Planilla(new object[] { "Código" }, new object[] { "A-3", "x", "", 1.0, "", "talvez", 1.0 });
            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => ProcesoExcel.ImportarDatosExcelCargaMasiva(1, null, "CAT1", invalida, Campos));
            Assert.StartsWith("La celda F2 no tiene un valor valido", ex.Message);
        }

        /// <summary>Escribe un .xlsx con las filas dadas (texto, número o fórmula "=...") y lo vuelve a abrir.</summary>
        private IWorkbook Planilla(params object[][] filas)
        {
            var archivo = Path.Combine(carpeta, Guid.NewGuid().ToString("N") + ".xlsx");
            var libro = new XSSFWorkbook();
            {
                var hoja = libro.CreateSheet("Articulos");
                for (int i = 0; i < filas.Length; i++)
                {
                    var fila = hoja.CreateRow(i);
                    for (int j = 0; j < filas[i].Length; j++)
                    {
                        var valor = filas[i][j];
                        if (valor == null) continue;
                        var celda = fila.CreateCell(j);
                        if (valor is double d) celda.SetCellValue(d);
                        else if (valor is string s && s.StartsWith("=")) celda.SetCellFormula(s.Substring(1));
                        else celda.SetCellValue((string)valor);
                    }
                }
                using (var salida = File.Create(archivo)) libro.Write(salida);
            }
            using (var entrada = File.OpenRead(archivo)) return new XSSFWorkbook(entrada);
        }

        public void Dispose()
        {
            api.Dispose();
            Directory.Delete(carpeta, true);
        }
    }
}
