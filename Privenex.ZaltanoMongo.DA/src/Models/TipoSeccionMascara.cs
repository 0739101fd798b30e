namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum TipoSeccionMascara
    {
        CONTADOR, TIPO, AÑO, MES, SEPARADORES, LITERALES
    }
}
