using System.IO;
using System.Linq;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Txt.Model;
using Xunit;

namespace Privenex.LanviTix.Datos.Tests
{
    /// <summary>The SIM TXT parser (Privenex.LanviTix.Txt.Model) on a file written here.</summary>
    public class SimTxtTests
    {
        internal static string EscribirTxt(string contenido)
        {
            string ruta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
            File.WriteAllText(ruta, contenido);
            return ruta;
        }

        internal const string Txt =
            "[DDT]\nIDDTEXT=24001IC04000001A\nCDDTAGR=20222222223\nNDDTIMMIOE=30999999990\nISTA=IC04\nCDDTBUR=001\nMDDTFOB=1500.50\nDDDTDJV=05/03/2024\n\n" +
            "[ART]\nNART=0001\nNARTEXT=0001\nIESPNCE=8471.30.12.000\nQARTKGRNET=12.5000\nMARTFOB=1500.50\n\n" +
            "[SBT]\nNART=0001\nISBT=0001\nMSBTFOB=1500.50\nQSBTUNTDCL=3\n\n";

        [Fact]
        public void SeparaLasSeccionesYConvierteCadaCampoAlTipoDeSuColumna()
        {
            var unidades = SimTxtInsertData.FromFile(EscribirTxt(Txt + "[ART]\nNART=0002\nMARTFOB=12,5\nCAMPOX=1\n"));
            Assert.Equal(new[] { "[DDT]", "[ART]", "[SBT]", "[ART]" }, unidades.Select(u => u.RawTableName));
            Assert.Equal("LanviTix_ART", unidades[1].DatabaseReadyTableName);

            var ddt = Assert.IsType<LanviTix_DDT>(unidades[0].ParseTable(8));
            Assert.Equal(1500.5, ddt.MDDTFOB);
            Assert.Equal(new System.DateTime(2024, 3, 5), ddt.DDDTDJV);
            Assert.Equal(8, ddt.ID);
            Assert.Empty(unidades[0].FatalErrors);

            var item = Assert.IsType<LanviTix_ART>(unidades[1].ParseTable(8, ddt.IDDTEXT, new[] { "LanviTix_DDTID" }));
            Assert.Equal(8, item.LanviTix_DDTID);
            Assert.Equal("24001IC04000001A", item.IDDT);
            Assert.Equal("0001", unidades[1].Nart);
            Assert.Contains(unidades[1].Values, v => v.Item1 == 0 && v.Item2 == "LanviTix_DDTID");

            unidades[3].ParseTable(8, ddt.IDDTEXT, new[] { "LanviTix_DDTID" });
            Assert.Single(unidades[3].FatalErrors, e => e.Contains("MARTFOB"));
            Assert.Single(unidades[3].TableErrors, e => e.Contains("CAMPOX"));
        }
    }
}
