namespace Privenex.Despachos.Datos.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialCreate13 : IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "201806202136283_InitialCreate13"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAO1dWW7kOhL97wZ614fnzP2lKpMoNOqifYHCDAYD26rOwPmd4V79cZCbJJIVEeWANBaN7he9sCKCbyGDDFJ/v++vZ0TzgsJfOXm87O/PxLj4eH/7N/ry7vu7EN+Iv9+/8e8fH++TS4h3f/jQH/0+nUCc+ykI+cgHjtGFAY8fMZFroe6rVyZgykiaSr5wyRmnC1OI/75f/fLh+FxxgBT7zZ813hX+/EKwEV33qw8EcCCBT/1UxAKJf//P8/Hr6uNn0tk/33Md+PH1HgW/f3+8vqeYvHfQY5YC2cz9F4tZOQR/uZQT/PUDnOPddH8ix9Ugc+K6Y+L4PQaHb1PyGYWEAGeiW8X7v2vV50wYZg8nE78cScHHire9J4JvKYOTSg9iHcWuMKY4yC9aT4J/QCp8pUV4sNwmz/OYiLFE/SXrSfCXyHRcCPFkpc2R47kw5iTKbxpQgj9wKkKlRAintG2OH8+NMefvAAPJA2cidEoccUrb5gTzXBhz+YYwyDxwJkKnxBGntG1OMM+FMVd1CMPMA2cidEoccUrb5gTzXBhz94cwwDxwz0ETGpARvg/m4COOETqBMAAhiunIwAePRk4k+D6c81fOA2Wk4Y04WxZMhSMOELqBPPTQE8fXCHqCggaYiOPrBCNBQQNMxPF1gpFgoDMpONK/DnqCggaYiOPrBCNBQQNMxPF1gpGgoAEm4vg6wUhQ0AATcXydYCQo6AASxURH3+DWyYkE3xlz+hnjgTLS8EacLQumwhEHCN1AHnroicMsKfQEBQ0wEcfXCUaCggaYiOPrBCNBQQdQcKR/HfQEBQ0wEcfXCUaCggaYiOPrBCNBQQdQcKR/HfQEBQ0wEcfXCUaCggaYiOPrBCNBQQdQcKR/HfQEBQ0wEcfXCUaCggaYiOPrBCNBQQNQ9P7+/j5+cYD4/eZNf/z7dAL59fn18fH39ASC+DpL7H6Cgc7k4FA/FbFA4p//fwfE67JACqkQosgdXUHh7SeO7QoScTpL7H7KAu/kEFBPEdkyPrg5CriXQ0A9RWTL+ODmKOBeDgH1FJEt44P7o4B7OQTUUwTKy8SVUcC9HALqKQLlZeLKKOBeDgH1FIHyMnFlFHAvh4B6ikB5mbgyCriXQ0A9RaC8TFwZBdzLIaCeIlBeJq6MAu7lEFBPESgvE1dGAfdyCKinCJSXiSujgHs5BNRTBMrLxJVRwL0cAuopAuVl4soo4F4OAfUUgfIycWUUcC+HgHqKQHmZuDIKuJdDQD1FoLxMXBkF3MshoJ4iUF4mrowC7uUQUE8RKC8TV0YB93IIqKcIlJeJK6OAezkE1FMEystqSXp///0c8R0hFSZcBH6/7hZgzOPxgxEpaam1fdgI+3uC8Rh//nxxB4RXm3G8KMgoQAAAEA==";
            }
        }
    }
}
