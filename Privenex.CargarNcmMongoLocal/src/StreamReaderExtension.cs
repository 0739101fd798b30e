// Extension: lectura de campos de ancho fijo que usa ArchivoTarifar
// (tarifario de NCM y archivo de sufijos).
using System.IO;
using System.Threading.Tasks;

namespace Privenex.CargarNcmMongoLocal;

public static class StreamReaderExtension
{
    /// <summary>
    /// Lee exactamente <paramref name="cantidad"/> caracteres (menos solo al final del archivo) y devuelve el campo sin
    /// el relleno de espacios del ancho fijo: "AA  " es el sufijo "AA", como lo escriben las reglas de corrección.
    /// </summary>
    public static async Task<string> ReadStringAsync(this StreamReader reader, int cantidad)
    {
        var buffer = new char[cantidad];
        int leidos = await reader.ReadBlockAsync(buffer, 0, cantidad);
        return new string(buffer, 0, leidos).Trim();
    }
}
