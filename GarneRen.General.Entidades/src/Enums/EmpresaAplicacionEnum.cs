/*
 * Numbers the company an application belongs to; one alias shares value 1.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum EmpresaAplicacionEnum
    {
        /// <summary>
        /// Aplicación Privenex 2000
        /// </summary>
        Privenex2000 = 1,

        Peltetor = 2,
        Privenex = Privenex2000,
        OpenMarket = 3,
    }
}
