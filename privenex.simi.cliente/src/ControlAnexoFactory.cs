/*
 * Maps an annex code, written as an upper-case Roman numeral from II to XIV, to a new instance of
 * the matching ControlAnexo subclass.
 */
namespace privenex.simi.cliente
{
    public static class ControlAnexoFactory
    {

        /// <summary>
        /// Gets the control anexo.
        /// </summary>
        /// <param name="anexo">The anexo.</param>
        /// <returns>ControlAnexo</returns>
        /// <exception cref="System.Exception">El anexo + anexo + no es un anexo válido</exception>
        public static ControlAnexo GetControlAnexo(string anexo)
        {
            switch (anexo) {
                case "II":
                    return new ControlAnexoII();
                case "III":
                    // III and IX receive the code as their anexo value; the other constructors set
                    // their own.
                    return new ControlAnexoIII(anexo);
                case "IV":
                    return new ControlAnexoIV();
                case "V":
                    return new ControlAnexoV();
                case "VI":
                    return new ControlAnexoVI();
                case "VII":
                    return new ControlAnexoVII();
                case "VIII":
                    return new ControlAnexoVIII();
                case "IX":
                    return new ControlAnexoIX(anexo);
                case "X":
                    return new ControlAnexoX();
                case "XI":
                    return new ControlAnexoXI();
                case "XII":
                    return new ControlAnexoXII();
                case "XIII":
                    return new ControlAnexoXIII();
                case "XIV":
                    return new ControlAnexoXIV();
                default:
                    // Matching is exact and case-sensitive, so "ii", " II", "I" or null all end
                    // here as a plain Exception.
                    throw new System.Exception("El anexo " + anexo + " no es un anexo válido");
            }
        }
    }
}
