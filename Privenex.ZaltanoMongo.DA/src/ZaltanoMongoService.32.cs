namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoMongoService
    {
    }
}
