/*
 * Lists eleven query kinds with explicit consecutive values from 1 to 11, so stored ints map
 * straight back; 0 is not a member.
 */
namespace Privenex.Despachos.Modelo.Enums
{
    public enum TipoConsultaMOAEnum
    {
        Declaraciones = 1,
        Reintegros = 2,
        Garantias = 3,
        Terceros = 4,
        DepositosAfectaciones = 5,
        ReintegrosBloqueos = 6,
        Liquidacion = 7,
        Items = 8,
        SubItems = 9,
        Documentos = 10,
        Vencimientos = 11,
    }
}
