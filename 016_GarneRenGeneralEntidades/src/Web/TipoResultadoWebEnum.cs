namespace GarneRen.General.Entidades.Web
{
    /// <summary>
    /// Response format of a web result.
    /// </summary>
    public enum TipoResultadoWebEnum
    {
        Json = 1,
        Xml = 2
    }
}
