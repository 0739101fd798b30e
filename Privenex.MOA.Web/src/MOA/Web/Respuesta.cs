namespace Privenex.MOA.Web
{
    /// <summary>
    /// Resultado de cada paso contra el sitio: Code 0 correcto, otro valor error; Message el texto del error.
    /// </summary>
    public class Respuesta
    {
        public int Code = 0;
        public string Message = "";
    }
}
