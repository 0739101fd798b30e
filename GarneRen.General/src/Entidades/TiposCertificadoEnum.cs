namespace GarneRen.General.Entidades
{
    // Tipos con que InformacionCertificado describe un certificado; ningún código asigna valores todavía.

    /// <summary>
    /// Autoridad certificante que emitió el certificado.
    /// </summary>
    public enum TipoAutoridadCertificanteEnum
    {
    }

    /// <summary>
    /// Tipo de certificado.
    /// </summary>
    public enum TipoCertificadoEnum
    {
    }

    /// <summary>
    /// Tipo del número de serie (SERIALNUMBER) de un nombre del certificado.
    /// </summary>
    public enum TipoSerialNumberEnum
    {
    }
}
