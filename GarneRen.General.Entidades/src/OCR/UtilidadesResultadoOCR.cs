/*
 * Only carries the file bytes of an OCR result.
 */
namespace GarneRen.General.Entidades.OCR
{
    public class UtilidadesResultadoOCR
    {
        public byte[] Archivo { get; set; }
    }
}
