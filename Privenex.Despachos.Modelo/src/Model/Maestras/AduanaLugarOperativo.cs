/*
 * Links a LugarOperativo entry to Aduanas and CuitLoginAFIP rows through virtual navigation
 * properties, also keeping CUIT as a plain string.
 */
namespace Privenex.Despachos.Modelo.Model.Maestras
{
    public class AduanaLugarOperativo
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public virtual Aduanas Aduana { get; set; }
        public string LugarOperativo { get; set; }
        public string CUIT { get; set; }
        public virtual CuitLoginAFIP CuitLoginAFIP { get; set; }
    }
}
