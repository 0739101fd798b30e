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
    }
}
