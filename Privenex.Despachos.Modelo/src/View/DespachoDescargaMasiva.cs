/*
 * Selects which downloads to include for one despacho number: the oficializado file, the complete
 * digitized file, and any of five digitized familias. Each choice is a separate flag that is false
 * unless set.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class DespachoDescargaMasiva
    {
        public string NroDespacho { get; set; }
        public bool DescargaOficializado { get; set; }
        public bool DescargaDigitalizadoCompleto { get; set; }
        public bool DescargaDigitalizadoFamilia1 { get; set; }
        public bool DescargaDigitalizadoFamilia2 { get; set; }
        public bool DescargaDigitalizadoFamilia3 { get; set; }
        public bool DescargaDigitalizadoFamilia4 { get; set; }
        public bool DescargaDigitalizadoFamilia5 { get; set; }
    }
}
