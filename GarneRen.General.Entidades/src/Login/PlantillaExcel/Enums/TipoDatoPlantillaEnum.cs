namespace GarneRen.General.Entidades.Login.PlantillaExcel.Enums
{
    /// <summary>
    /// Tipos de dato de columna de plantilla Excel con que se valida cada celda. Los IDs son los de
    /// UtilidadesTipoDatoColumnaEnum (TipoDatoID de la columna).
    /// </summary>
    public enum TipoDatoPlantillaEnum
    {
        LetrasSinEspaciosNiNumeros = 1,
        Numeros = 3,
        Fecha = 4,
        CUIL = 5,
    }
}
