using Microsoft.Win32;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public class RegUtil
    {
        /// <summary>
        /// Obtiene el valor de una key en el registro.
        /// </summary>
        /// <param name="SubKey">La sub-key. Por ejemplo: "SOFTWARE\Microsoft\"</param>
        /// <param name="KeyName">El nombre de la clave a buscar en la sub-key.</param>
        /// <returns>El valor de la clave, o null en caso de no existir.</returns>
        public static string GetFromLocalMachine(string SubKey, string KeyName)
        {
            // A 32-bit process reads the 32-bit registry view. A missing subkey gives null instead
            // of throwing.
            using (var RegKey = Registry.LocalMachine.OpenSubKey(SubKey))
            {
                // Non-string values, such as DWORD, also come back as null.
                return RegKey?.GetValue(KeyName) as string;
            }
        }
    }
}
