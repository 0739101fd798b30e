namespace GarneRen.General
{
    /// <summary>
	/// Contiene los valores de las claves de cifrado que se pueden compartir al estar en un assembly externo a la empresa
    /// </summary>
    public static class WebUtilsClaves
    {
		/// <summary>
		/// Clave de cifrado
		/// </summary>
		public readonly static string Velvevo = "<CLAVE_1>";

        /// <summary>
        /// Clave de cifrado
        /// </summary>
        public readonly static string Privenex2000 = "<CLAVE_2>";
        
        /// <summary>
        /// Clave de cifrado
        /// </summary>
        public readonly static string Alritro = "<CLAVE_3>";
        
        /// <summary>
        /// Clave de cifrado
        /// </summary>
        public readonly static string Fenbetor = "<CLAVE_4>";
        
        /// <summary>
        /// Clave AES
        /// </summary>
        public readonly static string FenbetorAES = "<CLAVE_AES_1>";

		/// <summary>
		/// Clave de cifrado
		/// </summary>
		public readonly static string Galretro = "<CLAVE_5>"; 
		/// <summary>
		/// Clave AES
		/// </summary>
		public readonly static string GalretroAES = "<CLAVE_AES_2>";

        /// <summary>
        /// Clave de cifrado
        /// </summary>
        public readonly static string Torlevex = "<CLAVE_6>";
        /// <summary>
        /// Clave AES
        /// </summary>
        public readonly static string TorlevexAES = "<CLAVE_AES_3>";

		/// <summary>
		/// Clave de cifrado
		/// </summary>
		public readonly static string Lorrevia = "<CLAVE_7>";
        /// <summary>
        /// Clave de cifrado del login directo de Privenex 2000 (la misma que Privenex2000)
        /// </summary>
        public readonly static string Velvanor = Privenex2000;
        /// <summary>
        /// Clave de cifrado del login directo de Fenbetor (la misma que Fenbetor)
        /// </summary>
        public readonly static string Fenmeto = Fenbetor;
		/// <summary>
		/// Clave AES
		/// </summary>
		public readonly static string LorreviaAES = "<CLAVE_AES_4>";
    }
}
