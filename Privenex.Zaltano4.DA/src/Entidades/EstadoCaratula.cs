namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Processing state of a cover. Ninguno is the default value (0).
    /// </summary>
    public enum EstadoCaratula
    {
        Ninguno,
        ArmadoItemsPendiente,
        ItemsArmados,
        ErrorArmadoItems,
        LiquidacionHecha,
        ErrorLiquidacion,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        CaratulaIncompleta = Ninguno,
        EditandoItems = ErrorArmadoItems,
        ArmandoItems = ArmadoItemsPendiente,
        Armado = ItemsArmados,
        Presupuestada = LiquidacionHecha,
        Imprimiendo = ErrorLiquidacion
    }
}
