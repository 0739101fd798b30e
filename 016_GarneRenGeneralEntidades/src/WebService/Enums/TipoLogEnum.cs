namespace GarneRen.General.Entidades.WebService.Enums
{
    /// <summary>
    /// Log levels. The numbers do not rank severity, since Warning is 5.
    /// </summary>
    public enum TipoLogEnum
    {
        Info    = 1,
        Debug   = 2,
        Error   = 3,
        Fatal   = 4,
        Warning = 5
    }
}
