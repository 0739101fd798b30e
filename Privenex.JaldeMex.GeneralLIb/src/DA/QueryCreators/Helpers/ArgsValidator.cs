using System;

namespace Privenex.JaldeMex.GeneralLIb.DA.QueryCreators.Helpers
{
    public static class ArgsValidator
    {
        /// <summary>
        /// Validates if the args are not null
        /// </summary>
        /// <param name="Args">Arguments to validate that are not null</param>
        public static void ThrowIfNull(params object[] Args)
        {
            if (Args == null) throw new ArgumentNullException(nameof(Args));
            for (int i = 0; i < Args.Length; i++)
            {
                if (Args[i] == null) throw new ArgumentNullException(i.ToString());
            }
        }

        /// <summary>
        /// Validates if the args are not null
        /// </summary>
        /// <param name="Args">Arguments to validate that are not null</param>
        public static void ThrowIfNullOrWhiteSpace(params string[] Args)
        {
            if (Args == null) throw new ArgumentNullException(nameof(Args));
            for (int i = 0; i < Args.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(Args[i])) throw new ArgumentNullException(i.ToString());
            }
        }
    }
}
