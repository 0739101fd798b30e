/*
 * Holds custom claim type names as constants, each value equal to its field name, so claims are
 * written and read with the same strings.
 */
namespace Privenex.ZaltanoMongo.DA
{
    public static class CustomClaimTypes
    {
        public const string NroClientePrivenex = "NroClientePrivenex";
        public const string EmpresaId = "EmpresaId";
        public const string SessionId = "SessionId";
        public const string Modulo = "Modulo";
        public const string Advanced = "Advanced";
    }
}
