using System.IO;
using System.Linq;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    /// <summary>
    /// Archivo de Excel: un libro 97-2003 (documento OLE2) o 2007+ (zip con xl/workbook.xml). El
    /// constructor lanza InvalidDataException si el archivo no es ninguno de los dos.
    /// </summary>
    public class ExcelFile
    {
        private static readonly byte[] FirmaOle2 = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        public ExcelFile(string FilePath)
        {
            var cabecera = new byte[8];
            using (var stream = File.OpenRead(FilePath))
            {
                stream.Read(cabecera, 0, cabecera.Length);
            }
            if (!cabecera.SequenceEqual(FirmaOle2) && !EsLibroXlsx(FilePath))
                throw new InvalidDataException("El archivo " + FilePath + " no es un libro de Excel.");
        }

        private static bool EsLibroXlsx(string FilePath)
        {
            if (!Ionic.Zip.ZipFile.IsZipFile(FilePath)) return false;
            using (var zip = Ionic.Zip.ZipFile.Read(FilePath))
            {
                return zip.ContainsEntry("xl/workbook.xml");
            }
        }
    }
}
