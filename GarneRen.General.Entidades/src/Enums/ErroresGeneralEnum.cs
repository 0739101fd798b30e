namespace GarneRen.General.Entidades
{
    /// <summary>
    /// Códigos de error generales que los clientes de Web API informan en sus resultados.
    /// </summary>
    public enum ErroresGeneralEnum
    {
        /// <summary>
        /// La llamada a la Web API falló o no devolvió un resultado utilizable
        /// </summary>
        ErrorWebApi = 1,
    }
}
