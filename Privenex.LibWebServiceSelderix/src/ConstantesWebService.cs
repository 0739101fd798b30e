/*
 * Holds configuration key names for the import and export XML folders and the service URL, plus
 * the page size used when listing records.
 */
using System;

namespace Privenex.LibWebServiceSelderix
{
    public class ConstantesWebService
    {
        public const String ClaveArchivosXmlImpo = "PathArchivosXmlImpo";
        public const String ClaveArchivosXmlExpo = "PathArchivosXmlExpo";
        public const String ClaveUrlWebServiceGet = "UrlWebServiceGet";

        public const int ElementosPorPagina = 20;
    }

}
