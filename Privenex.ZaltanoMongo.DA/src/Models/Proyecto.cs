/*
 * Project kinds: Api (0), Escritorio (1) and Web (2).
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum Proyecto
    {
        Api, Escritorio, Web
    }
}
