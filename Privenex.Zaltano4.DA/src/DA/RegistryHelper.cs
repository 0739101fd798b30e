using Microsoft.Win32;
using System;
using System.Security.Cryptography;
using System.Text;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Valores del usuario en el registro (HKCU\Software\Privenex\Zaltano4). Los secretos (tokens,
    /// usuario y contraseña recordados) se guardan cifrados para el usuario actual.
    /// </summary>
    public static class RegistryHelper
    {
        private const string Clave = @"Software\Privenex\Zaltano4";

        private static object Leer(string nombre)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(Clave))
                return key?.GetValue(nombre);
        }

        private static void Guardar(string nombre, object valor, RegistryValueKind tipo)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Clave))
                key.SetValue(nombre, valor, tipo);
        }

        public static void SaveSecretString(string nombre, string valor)
        {
            // Vacío se guarda tal cual: es la forma de olvidar el valor.
            if (string.IsNullOrEmpty(valor))
            {
                Guardar(nombre, "", RegistryValueKind.String);
                return;
            }
            var cifrado = ProtectedData.Protect(Encoding.UTF8.GetBytes(valor), null, DataProtectionScope.CurrentUser);
            Guardar(nombre, Convert.ToBase64String(cifrado), RegistryValueKind.String);
        }

        public static string ReadSecretString(string nombre)
        {
            var guardado = Leer(nombre) as string;
            if (string.IsNullOrEmpty(guardado))
                return guardado;
            var datos = ProtectedData.Unprotect(Convert.FromBase64String(guardado), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(datos);
        }

        public static int? ReadInt(string nombre) => Leer(nombre) is int valor ? valor : (int?)null;

        public static void SaveInt(string nombre, int valor) => Guardar(nombre, valor, RegistryValueKind.DWord);

        public static bool ReadBool(string nombre) => ReadInt(nombre) == 1;

        public static void SaveBool(string nombre, bool valor) => SaveInt(nombre, valor ? 1 : 0);
    }
}
