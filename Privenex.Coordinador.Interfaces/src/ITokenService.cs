/*
 * Contract for checking whether a token string is valid and for obtaining a token.
 */
namespace Privenex.Coordinador.Interfaces
{
    public interface ITokenService
    {
        bool Validate(string Token);
        string GetToken();
    }
}
