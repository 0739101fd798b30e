/*
 * Base for a named query parameter with a comparison kind; subclasses decide how Value is stored.
 */
using Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Interfaces;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Queries.Implementations
{
    public abstract class DbParam : IDBParam
    {
        public abstract object Value { get; set; }
        public string Name { get; set; }
        public SqlComparision Comparision { get; set; }
    }    
}
