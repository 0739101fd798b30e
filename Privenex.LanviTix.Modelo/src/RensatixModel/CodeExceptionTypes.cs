using Privenex.LanviTix.Modelo.Enum;

namespace Privenex.LanviTix.Modelo.RensatixModel
{
    /// <summary>
    /// Tipo de excepción que informa el robot (tabla CodeExceptionTypes de la base Robot), con el origen del error.
    /// </summary>
    public class CodeExceptionTypes
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public OrigenCodeExceptionTypesEnum Origen { get; set; }
    }
}
