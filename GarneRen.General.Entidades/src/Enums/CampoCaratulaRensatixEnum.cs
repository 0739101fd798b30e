/*
 * Lists cover-sheet fields with explicit values 1 to 38, each value held by exactly one member and
 * none shared, so a number maps back to a single name. Members 1 to 23 use coded names and 24 to
 * 38 use readable ones.
 */
namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// Fields of a Rensatix cover sheet. The member names are field codes, so keep them as they are.
    /// </summary>
    public enum CampoCaratulaRensatixEnum
    {
        CDDTPRD           = 1,
        CDDTAGR           = 2,
        NDDTIMMIOE        = 3,
        CDDTIVA           = 4,
        LDDTNOMFOD        = 5,
        CDDTPAIDST        = 6,
        CDDTBUR           = 7,
        CDDTDEVFOB        = 8,
        MDDTFOB           = 9,
        CDDTDEVFLE        = 10,
        MDDTFLE           = 11,
        CDDTDEVASS        = 12,
        MDDTASS           = 13,
        CDDTBURDST        = 14,
        CDDTMOT           = 15,
        IDAL              = 16,
        DDDTDJV           = 17,
        CDDTFACPAG        = 18,
        CDDTINCOTE        = 19,
        NDDTNUMCVT        = 20,
        IEXT              = 21,
        REF               = 22,
        QDDTREGSUS        = 23,
        // Campos de carátula por nombre (DespachoUtils)
        TipoOperaciónID    = 24,
        /// <summary>
        /// Número, TipoOperaciónID and CONSIGNACIÓN keep their accents in the identifier, so
        /// Enum.Parse on an unaccented spelling fails.
        /// </summary>
        Número             = 25,
        VIA                = 26,
        AduanaID           = 27,
        CONSIGNACIÓN       = 28,
        BOGUNES            = 29,
        ULTIMACONFIRMACION = 30,
        FOBEstimado        = 31,
        PesoEstimado       = 32,
        TEXTO              = 33,
        RealizacionInspeccion = 34,
        VIADEPUERTO        = 35,
        PuertoID           = 36,
        DespachanteCUIT    = 37,
        /// <summary>
        /// 38 is the highest value, so a new field takes 39.
        /// </summary>
        ImportadorCUIT     = 38,
    }
}
