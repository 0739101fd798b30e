namespace Privenex.ZaltanoMongo.DA.Models
{
    public class GoogleDriveAuthStoreItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
