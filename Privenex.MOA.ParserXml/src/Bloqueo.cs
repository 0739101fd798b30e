/*
 * Holds one bloqueo element's values as strings; doTercerosOrganismos in ParserXml reads seven of
 * these fields from child tags with the same names and adds the result to
 * TercerosOrganismos.listBloqueos.
 */
namespace Privenex.MOA.ParseXml
{
   public class Bloqueo
   {
       public string  codBloqueo=null;
       public string  descBloqueo=null;
       public string  codEstadoInt=null;
       public string  descEstadoInt=null;
       public string  fInterv=null;
       public string  mostrarMotivo=null;
       public string descRech_part=null;
       public string  descRech=null;
       public string entidadbloq=null;
    }
}
