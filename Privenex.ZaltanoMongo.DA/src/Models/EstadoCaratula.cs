/*
 * States of a caratula: Ninguno (0), then item assembly pending, done or failed, and liquidation
 * done or failed.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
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
