/*
 * Carries six independent byte-array payloads: one for the full despacho and five numbered Familia
 * slots, none of them required or checked.
 */
namespace Privenex.Despachos.Modelo.Bank
{
    public class DescargaFamiliasBank
    {
        public byte[] DespachoCompleto { get; set; }

        public byte[] Familia1 { get; set; }

        public byte[] Familia2 { get; set; }

        public byte[] Familia3 { get; set; }

        public byte[] Familia4 { get; set; }

        public byte[] Familia5 { get; set; }
    }
}
