namespace GarneRen.General
{
    /// <summary>
    /// Texto con que se muestra el valor de una columna según su tipo (TipoColumna): los códigos aduaneros se traducen con
    /// DatosGenericosUtils_Estaticos y los valores Si/No se escriben así; el resto queda como está.
    /// </summary>
    public static class TipoColumnaUtils
    {
        public static string ObtenerDescripcion(string Valor, int TipoColumnaID)
        {
            switch ((TipoColumna)TipoColumnaID)
            {
                case TipoColumna.CanalDespacho:
                    return DatosGenericosUtils_Estaticos.ObtenerCanalDespachoPorCodigo(Valor);
                case TipoColumna.Reintegro:
                    return DatosGenericosUtils_Estaticos.ObtenerReintegroPorCodigo(Valor);
                case TipoColumna.Transporte:
                    return DatosGenericosUtils_Estaticos.ObtenerTransportePorCodigo(Valor);
                case TipoColumna.Pais:
                    return DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Valor);
                case TipoColumna.Aduana:
                    return DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Valor);
                case TipoColumna.SiNo:
                    if (Valor != null && (Valor.Trim() == "1" || Valor.Trim().ToUpper() == "TRUE"))
                        return "Si";
                    if (Valor != null && (Valor.Trim() == "0" || Valor.Trim().ToUpper() == "FALSE"))
                        return "No";
                    return Valor;
                default:
                    return Valor;
            }
        }
    }
}
