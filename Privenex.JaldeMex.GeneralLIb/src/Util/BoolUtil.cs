namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class BoolUtil
    {
        /// <summary>
        /// "true"/"false" (sin distinguir mayusculas); cualquier otro texto o null da Default.
        /// </summary>
        public static bool Parse(string Value, bool Default)
        {
            return bool.TryParse(Value, out bool resultado) ? resultado : Default;
        }
    }
}
