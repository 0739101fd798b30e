using System.ComponentModel;

namespace Privenex.LibProcesoSelderix
{
	/// <summary>
	/// Suffix options for a report field; Ninguno has an empty description.
	/// </summary>
	public enum CampoReporteSufijos
	{
		[Description("")]
		Ninguno,
		Ncm
	}

    /// <summary>
    /// Key strings only, not values: each constant names a setting to look up, including web
    /// service, FTP, e-mail and path entries.
    /// </summary>
    public static class Constantes
    {
		public const string ClavePathArchivosRET = "PathArchivosRET";
        public const string ClavePathArchivosDevolucion = "PathArchivosDevolucion";
        public const string ClavePathArchivosDevolucionInterlog = "PathArchivosDevolucionInterlog";
        public const string ClaveControlarCantidadesAlCargarExcelInterlog = "ControlarCantidadesExcelInterlog";
        public const string ClaveElegirNCM = "ElegirNCM";
        public const string ClaveUrlWebServicePost = "UrlWebServicePost";
        public const string ClaveUrlWebServiceXml = "UrlWebServiceXml";
        public const string ClaveUrlXmlActualizacion = "UrlXmlActualizacion";
        public const string ClaveEntorno = "Entorno";
        public const string ClaveMinutosAdvertenciaWebService = "MinutosAdvertenciaWebService";
        public const string ClaveTimeoutWebService = "TimeoutWebService";
        public const string ClaveCarpetaFTPInterlog = "CarpetaFTPInterlog";
        public const string ClavePuertoFTPInterlog = "PuertoFTPInterlog";
        public const string ClaveUserNameInterlog = "UserNameInterlog";
        public const string ClavePasswordInterlog = "PasswordInterlog";
		public const string ClaveEmailDesde = "EmailDesde";
		public const string ClaveEmailPara = "EmailPara";
    }

	public enum FiltroBusquedaOficializaciones
	{
		[Description("Devolucion Pendiente o Hecha")]
		PendientesYHechas,
		[Description("Devolucion Pendiente")]
		SinDevolucion,
		[Description("Con Devolucion Hecha")]
		ConDevolucion,
		[Description("No se pueden devolver")]
		NoSePuedenDevolver,
		Todos
	}
}
