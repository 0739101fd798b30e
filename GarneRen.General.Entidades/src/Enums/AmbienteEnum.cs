namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// Deployment environments. The values differ from UrlEnum, which starts at 0, so do not cast
    /// one to the other.
    /// </summary>
    public enum AmbienteEnum
    {
        Produccion       = 1,
        Test             = 2,
        Local            = 3,
        Produccion2      = 4,
        ProduccionAzure  = 5,
        // Nombres que usa GarneRen.General: los que significan lo mismo toman el valor existente.
        Prueba           = Test,
        PRODUCTIVO       = Produccion,
        Desarrollo       = 6,
        Preproduccion    = 7,
        Checker          = 8,
    }
}
