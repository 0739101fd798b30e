// Stand-in for the GoogleAuthenticator package's TwoFactorAuthenticator (only the PIN check that 018 calls):
// a 6-digit, 30-second TOTP (RFC 6238, HMAC-SHA1) computed by Otp.NET, accepting codes up to 5 minutes off.
using System;
using System.Text;
using OtpNet;

namespace Google.Authenticator
{
    public class TwoFactorAuthenticator
    {
        private static readonly TimeSpan DesfaseTolerado = TimeSpan.FromMinutes(5);

        /// <summary>Checks a PIN against the account secret (Base32 text when secretIsBase32, else the UTF-8 bytes of the text).</summary>
        public bool ValidateTwoFactorPIN(string accountSecretKey, string twoFactorCodeFromClient, bool secretIsBase32)
        {
            if (string.IsNullOrEmpty(accountSecretKey) || string.IsNullOrWhiteSpace(twoFactorCodeFromClient))
                return false;

            byte[] clave = secretIsBase32 ? Base32Encoding.ToBytes(accountSecretKey) : Encoding.UTF8.GetBytes(accountSecretKey);
            int pasos = (int)(DesfaseTolerado.TotalSeconds / 30);
            Totp totp = new Totp(clave);
            return totp.VerifyTotp(twoFactorCodeFromClient.Trim(), out _, new VerificationWindow(pasos, pasos));
        }
    }
}
