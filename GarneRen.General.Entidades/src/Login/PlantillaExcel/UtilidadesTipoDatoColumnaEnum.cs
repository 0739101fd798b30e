/*
 * Data rules a spreadsheet template column can enforce, numbered 1 to 6, with two identifier
 * formats last.
 */
namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public enum UtilidadesTipoDatoColumnaEnum
    {
        SoloLetras = 1,
        LetrasSimbolos = 2,
        SoloNumeros = 3,
        Fecha = 4,

        /// <summary>
        /// Cumple con nomenclatura CUIL
        /// </summary>
        CUIL = 5,
        CUITEmpresa  = 6
    }
}
