/*
 * Empty marker attributes for properties; BaseDA defaults to Selectable and Insertable.
 */
using System;

namespace Privenex.JaldeMex.GeneralLIb.DA
{
    public sealed class Selectable : Attribute { }
    public sealed class Insertable : Attribute { }
    public sealed class ID : Attribute { }
}
