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
        ErrorLiquidacion
    }
}
