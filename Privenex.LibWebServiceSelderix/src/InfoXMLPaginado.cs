/*
 * One page of records plus the count of all records matching the filters.
 */
using System;
using System.Collections.Generic;

namespace Privenex.LibWebServiceSelderix
{
    public class InfoXMLPaginado
    {
        public Int32 TotalElementos { get; set; }
        public List<InfoXML> ElementosEnPagina { get; set; }
    }
}
