/*
 * Turns XML reply strings into lists of flat record objects. Each public entry point loads the
 * text into an XmlDocument with external resolution turned off and hands it to a private builder.
 * The builder walks the elements found by GetElementsByTagName and copies the inner text or
 * attributes of named descendants into string fields. HasError is a separate check that reports an
 * error element as a ParseMsg. Apart from HasError and parse, load or lookup failures reach the
 * caller as exceptions, and parse logs them and returns null; no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Privenex.Util;
using Privenex.Util.Log;



namespace Privenex.MOA.ParseXml
{
    /// <summary>
    /// As built by HasError, codigo is 1 with a message when the XML holds an error element or
    /// cannot be read, and 0 with an empty message otherwise.
    /// </summary>
    public class ParseMsg
    {
        public int codigo;
        public string mensaje;
        public ParseMsg(int codigo, string mensaje)
        {
            this.codigo = codigo;
            this.mensaje = mensaje;
        }
    }

    public class ParserXml
    {
        /// <summary>
        /// Any exception is caught here, including a malformed document or an error element without
        /// a detalle attribute (GetNamedItem returns null, so .Value throws), and becomes code 1
        /// with the exception text, so callers get a ParseMsg rather than an exception.
        /// </summary>
        public ParseMsg HasError(string xml)
        {
            ParseMsg objParseMsg = null;

            try
            {
                XmlDocument xDoc = new XmlDocument();
                // A null XmlResolver stops LoadXml from fetching external DTDs or entities named
                // in the input; every loader in this class sets it the same way before LoadXml.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(xml);

                // GetElementsByTagName searches every depth, so an error element nested anywhere
                // counts, and only the first one's detalle is reported.
                XmlNodeList elemList = xDoc.GetElementsByTagName("error");

                if (elemList.Count > 0)
                {
                    string detalle = ((XmlElement)elemList[0]).Attributes.GetNamedItem("detalle").Value;
                    objParseMsg = new ParseMsg(1, detalle);
                }
                else
                    objParseMsg = new ParseMsg(0, "");
            }
            catch (Exception e)
            {
                objParseMsg =  new ParseMsg(1, e.ToString());
            }

            return objParseMsg;
        }

        /// <summary>
        /// Returns just the valor attribute of each decla element in document order; nothing is
        /// caught, so an XmlException from bad text or a NullReferenceException from a decla
        /// without valor reaches the caller.
        /// </summary>
        public List<string> ParseLiteXml(string xml)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            return doDeclaracionString(xDoc);
        }

        /// <summary>
        /// Builds one SeguimientoDjai per djai element; load errors and missing child tags surface
        /// as exceptions.
        /// </summary>
        public List<Privenex.MOA.ParseXml.SeguimientoDjai> parseXmlSeguimientoDjai(string xml)
        {
            List<Privenex.MOA.ParseXml.SeguimientoDjai> listSeguimientoDjai = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            listSeguimientoDjai = doSeguimientoDJAI(xDoc);


            return listSeguimientoDjai;
        }

        private List<Privenex.MOA.ParseXml.SeguimientoDjai> doSeguimientoDJAI(XmlDocument xDoc)
        {
            List<Privenex.MOA.ParseXml.SeguimientoDjai> listdjai = new List<Privenex.MOA.ParseXml.SeguimientoDjai>();
            SeguimientoDjai djaItem = null;
            // GetElementsByTagName returns an empty list rather than null when nothing matches, so
            // a document with no djai elements yields an empty list.
            XmlNodeList elemList = xDoc.GetElementsByTagName("djai");
            if (elemList != null)
            {
                
                foreach (XmlElement elem in elemList)
                {
                    djaItem = new SeguimientoDjai();
                    
                    // Each field takes the inner text of the first descendant with that tag name
                    // at any depth; when the name is absent the indexer yields null and InnerText
                    // throws, which aborts the whole parse instead of skipping the item.
                    djaItem.detItem  = elem.GetElementsByTagName("detItem")[0].InnerText;
                    djaItem.iddtext = elem.GetElementsByTagName("iddtext")[0].InnerText;
                    djaItem.num_item  = elem.GetElementsByTagName("num_item")[0].InnerText;
                    djaItem.num_subitem  = elem.GetElementsByTagName("num_subitem")[0].InnerText;
                    djaItem.fec_oficializa  = elem.GetElementsByTagName("fec_oficializa")[0].InnerText;
                    djaItem.fec_vencimiento  = elem.GetElementsByTagName("fec_vencimiento")[0].InnerText;
                    djaItem.uni_medida  = elem.GetElementsByTagName("uni_medida")[0].InnerText;
                    djaItem.ncm  = elem.GetElementsByTagName("ncm")[0].InnerText;
                    djaItem.estado  = elem.GetElementsByTagName("estado")[0].InnerText;
                    djaItem.disponible  = elem.GetElementsByTagName("disponible")[0].InnerText;
                    djaItem.declarado  = elem.GetElementsByTagName("declarado")[0].InnerText;
                    djaItem.codproducto = elem.GetElementsByTagName("codproducto")[0].InnerText;

                    listdjai.Add(djaItem);
                }
            }
            return listdjai;
        }

        /// <summary>
        /// Builds one TercerosOrganismos per declaracion element, with its bloqueo entries;
        /// failures reach the caller as exceptions.
        /// </summary>
        public List<TercerosOrganismos> parseXmlTercerosOrganismos(string xml)
        {
             List<TercerosOrganismos> listDecla = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            listDecla = doTercerosOrganismos(xDoc);


            return listDecla;
        }

        private List<TercerosOrganismos> doTercerosOrganismos(XmlDocument xDoc)
        {
        
            List<TercerosOrganismos> list = new List<TercerosOrganismos>();
            TercerosOrganismos datosLiquid = null;
            // Each declaracion supplies twelve scalar values from its first matching descendants,
            // and every bloqueo element beneath it adds one Bloqueo.
            XmlNodeList elemList = xDoc.GetElementsByTagName("declaracion");
            if (elemList != null)
            {
                foreach (XmlElement elem in elemList)
                {
                    datosLiquid = new TercerosOrganismos();

                    
                    datosLiquid.idDecla = elem.GetElementsByTagName("idDecla")[0].InnerText;
                    datosLiquid.cuitImEx  = elem.GetElementsByTagName("cuitImEx")[0].InnerText;
                    datosLiquid.cuitDsp  = elem.GetElementsByTagName("cuitDsp")[0].InnerText;
                    datosLiquid.descImEx  = elem.GetElementsByTagName("descImEx")[0].InnerText;
                    datosLiquid.descDsp  = elem.GetElementsByTagName("descDsp")[0].InnerText;
                    datosLiquid.codEstado  = elem.GetElementsByTagName("codEstado")[0].InnerText;
                    datosLiquid.descEstado  = elem.GetElementsByTagName("descEstado")[0].InnerText;
                    datosLiquid.objAnulacion  = elem.GetElementsByTagName("objAnulacion")[0].InnerText;
                    // The source tag is fOfic, not fOficializacion, so renaming either side breaks
                    // this mapping.
                    datosLiquid.fOficializacion  = elem.GetElementsByTagName("fOfic")[0].InnerText;
                    datosLiquid.fvencimiento  = elem.GetElementsByTagName("fvencimiento")[0].InnerText;
                    datosLiquid.DeclaRectif = elem.GetElementsByTagName("DeclaRectif")[0].InnerText;

                    datosLiquid.FechaRectif = elem.GetElementsByTagName("FechaRectif")[0].InnerText;

                    // bloqueo elements are matched at any depth below the declaracion, and each
                    // must hold all seven child tags read below or the parse throws.
                    XmlNodeList liquiList = elem.GetElementsByTagName("bloqueo");
                    if (liquiList != null)
                    {
                        foreach (XmlElement elemLiq in liquiList)
                        {
                            Bloqueo liq = new Bloqueo();
                            liq.codBloqueo = elemLiq.GetElementsByTagName("codBloqueo")[0].InnerText;
                            liq.descBloqueo = elemLiq.GetElementsByTagName("descBloqueo")[0].InnerText;
                            liq.codEstadoInt = elemLiq.GetElementsByTagName("codEstadoInt")[0].InnerText;
                            liq.descEstadoInt = elemLiq.GetElementsByTagName("descEstadoInt")[0].InnerText;
                            liq.fInterv = elemLiq.GetElementsByTagName("fInterv")[0].InnerText;
                            liq.mostrarMotivo = elemLiq.GetElementsByTagName("mostrarMotivo")[0].InnerText;
                            liq.entidadbloq = elemLiq.GetElementsByTagName("entidadbloq")[0].InnerText;

                            // listBloqueos is created by its field initializer, so Add needs no
                            // null check; a declaracion with no bloqueo keeps an empty list.
                            datosLiquid.listBloqueos.Add(liq);
                        }
                    }



                    list.Add(datosLiquid);
                }
            }
           
            return list;
        }

        /// <summary>
        /// Builds one BeneficioExportacion per detalle element; a missing child tag throws
        /// NullReferenceException out of this call.
        /// </summary>
        public List<BeneficioExportacion> parseXmlBeneficioExportacion(string xml)
        {
          

            List<BeneficioExportacion> beneficios = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            beneficios = doBeneficioExportacion(xDoc);


            return beneficios;
        }

        private List<BeneficioExportacion> doBeneficioExportacion(XmlDocument xDoc)
        {
            List<BeneficioExportacion> list = new List<BeneficioExportacion>();
            BeneficioExportacion beneficio = null;
            // Only declaracion and the seven status tags below are read from each detalle; the
            // remaining BeneficioExportacion fields keep their null initial values.
            XmlNodeList elemList = xDoc.GetElementsByTagName("detalle");
            if (elemList != null)
            {
                foreach (XmlElement elem in elemList)
                {
                    beneficio = new BeneficioExportacion();


                    beneficio.declaracion = elem.GetElementsByTagName("declaracion")[0].InnerText;

                    beneficio.postembarque = elem.GetElementsByTagName("postembarque")[0].InnerText;
                    beneficio.cruceManifiesto = elem.GetElementsByTagName("cruceManifiesto")[0].InnerText;
                    beneficio.estReintegro = elem.GetElementsByTagName("estReintegro")[0].InnerText;
                    beneficio.autorizacion = elem.GetElementsByTagName("autorizacion")[0].InnerText;
                    beneficio.cumplido = elem.GetElementsByTagName("cumplido")[0].InnerText;
                    beneficio.cumplidaCerrada = elem.GetElementsByTagName("cumplidaCerrada")[0].InnerText;
                    beneficio.factAutoriz = elem.GetElementsByTagName("factAutoriz")[0].InnerText;

                    list.Add(beneficio);
                }
            }
            return list;
        }


        /// <summary>
        /// Builds a flat list of Garantia objects across all pagina elements of one reply; load and
        /// lookup failures reach the caller.
        /// </summary>
        public List<Garantia> parseXmlGarantia(string xml)
        {


            List<Garantia> garantias = null;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(xml);

            garantias = doGarantias(xDoc);


            return garantias;
        }

        /// <summary>
        /// Reads the nested layout totalPaginas, then pagina, then garantia, then liquidacion,
        /// flattening it so each Garantia repeats its page's party values.
        /// </summary>
        private List<Garantia> doGarantias(XmlDocument xDoc)
        {
            List<Garantia> list = new List<Garantia>();
            Garantia garantia = null;
            string cuitDsp;
            string descDsp;
            string cuitImEx;
            string descImEx;

            string sTotalPaginas;

            // Paging is checked first: no totalPaginas element, or a first one whose text is
            // exactly "0", returns an empty list. The compare is on the raw string, so "00" or "
            // 0" count as nonzero and the pages are read.
            XmlNodeList totalPagList = xDoc.GetElementsByTagName("totalPaginas");
            if (totalPagList.Count > 0)
            {
                sTotalPaginas = totalPagList[0].InnerText;
                if (sTotalPaginas != "0")
                {
                    // The number of pagina elements actually present drives the loop, not the
                    // totalPaginas value; for example two pagina elements with three garantia each
                    // give six Garantia objects, the first three sharing the first page's cuitDsp.
                    XmlNodeList paginaElemList = xDoc.GetElementsByTagName("pagina");
                    if (paginaElemList.Count > 0)
                    {
                        foreach (XmlElement paginaElem in paginaElemList)
                        {
                            // These four values are read once per pagina and copied into every
                            // garantia of that page; each is the first descendant with that name,
                            // and a page missing one throws.
                            cuitDsp = paginaElem.GetElementsByTagName("cuitDsp")[0].InnerText;
                            descDsp = paginaElem.GetElementsByTagName("descDsp")[0].InnerText;
                            cuitImEx = paginaElem.GetElementsByTagName("cuitImEx")[0].InnerText;
                            descImEx = paginaElem.GetElementsByTagName("descImEx")[0].InnerText;


                            XmlNodeList garantiaList = paginaElem.GetElementsByTagName("garantia");
                            if (garantiaList != null)
                            {
                                foreach (XmlElement garantiaElem in garantiaList)
                                {

                                    garantia = new Garantia();

                                    garantia.cuitDsp = cuitDsp;
                                    garantia.descDsp = descDsp;
                                    garantia.cuitImEx = cuitImEx;
                                    garantia.descImEx = descImEx;


                                    // nro comes from an attribute and replaces the default set in
                                    // Garantia; a garantia without it throws
                                    // NullReferenceException.
                                    garantia.nro = garantiaElem.Attributes.GetNamedItem("nro").Value;
                                    garantia.creacion = garantiaElem.GetElementsByTagName("creacion")[0].InnerText;
                                    garantia.tipo = garantiaElem.GetElementsByTagName("tipo")[0].InnerText;
                                    garantia.descTipo = garantiaElem.GetElementsByTagName("descTipo")[0].InnerText;
                                    garantia.estado = garantiaElem.GetElementsByTagName("estado")[0].InnerText;
                                    garantia.fechaEstado = garantiaElem.GetElementsByTagName("fechaEstado")[0].InnerText;
                                    garantia.descEstado = garantiaElem.GetElementsByTagName("descEstado")[0].InnerText;
                                    garantia.motivo = garantiaElem.GetElementsByTagName("motivo")[0].InnerText;
                                    garantia.descMotivo = garantiaElem.GetElementsByTagName("descMotivo")[0].InnerText;
                                    garantia.clase = garantiaElem.GetElementsByTagName("clase")[0].InnerText;
                                    garantia.descClase = garantiaElem.GetElementsByTagName("descClase")[0].InnerText;
                                    garantia.monto = garantiaElem.GetElementsByTagName("monto")[0].InnerText;
                                    garantia.garante = garantiaElem.GetElementsByTagName("garante")[0].InnerText;
                                    garantia.docRefUno = garantiaElem.GetElementsByTagName("docRefUno")[0].InnerText;

                                    // Only the first liquidacionUno is read, and it must have both
                                    // importe and nro attributes.
                                    garantia.liquidacionUnoimporte = garantiaElem.GetElementsByTagName("liquidacionUno")[0].Attributes.GetNamedItem("importe").Value;
                                    garantia.liquidacionUnoNro = garantiaElem.GetElementsByTagName("liquidacionUno")[0].Attributes.GetNamedItem("nro").Value;

                                    garantia.npoliza = garantiaElem.GetElementsByTagName("npoliza")[0].InnerText;
                                    garantia.bloqueo = garantiaElem.GetElementsByTagName("bloqueo")[0].InnerText;

                                    // GetElementsByTagName matches the exact name, so
                                    // liquidacionUno elements are not picked up here, while every
                                    // liquidacion at any depth under the garantia is.
                                    XmlNodeList liquiList = garantiaElem.GetElementsByTagName("liquidacion");

                                    // A new list is assigned before the loop, so a garantia
                                    // without liquidacion elements ends with an empty list rather
                                    // than null.
                                    garantia.listLiquidaciones = new List<GarantiaLiquidacion>();
                                    if (liquiList != null)
                                    {
                                        foreach (XmlElement elemLiq in liquiList)
                                        {
                                            GarantiaLiquidacion liq = new GarantiaLiquidacion();
                                            // All three attributes are required on each
                                            // liquidacion; a missing one makes GetNamedItem return
                                            // null and .Value throw.
                                            liq.importe = elemLiq.Attributes.GetNamedItem("importe").Value;
                                            liq.nro = elemLiq.Attributes.GetNamedItem("nro").Value;
                                            liq.referencia = elemLiq.Attributes.GetNamedItem("referencia").Value;

                                            garantia.listLiquidaciones.Add(liq);
                                        }
                                    }



                                    list.Add(garantia);
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }




        //xml de ticket
        public List<Declaracion> parse(string xmlTicket)
        {
            // Unlike the other entry points, any exception from loading or from doDeclaracion is
            // logged through MyLog and turned into a null return. Callers must therefore tell null
            // (failure) apart from an empty list (no decla elements), and a single bad decla
            // discards the whole result.
            try
            {

                List<Declaracion> objetos = null;
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.LoadXml(xmlTicket);

                objetos = doDeclaracion(xDoc);


                return objetos;
            }
            catch (Exception ex)
            {
                ILoggerFacade _log = MyLog.getLog();
                _log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Collects the valor attribute of every decla element in document order, keeping
        /// duplicates.
        /// </summary>
        private List<string> doDeclaracionString(XmlDocument xDoc)
        {
            List<string> list = new List<string>();
           XmlNodeList elemList = xDoc.GetElementsByTagName("decla");
           if (elemList != null)
           {
        
               foreach (XmlElement elem in elemList)
               {
                   string valor = elem.Attributes.GetNamedItem("valor").Value;
                   
                   list.Add(valor);
               }
           }
         
            return list;
        }

        /// <summary>
        /// Builds one Declaracion per decla element from three attributes, many child tags and the
        /// semicolon-separated detItem row; any missing piece throws, which parse turns into a null
        /// result.
        /// </summary>
        private List<Declaracion> doDeclaracion(XmlDocument xDoc)
        {
            List<Declaracion> list = new List<Declaracion>();
            Declaracion decla = null;
            XmlNodeList elemList = xDoc.GetElementsByTagName("decla");
            if (elemList != null)
            {
                for (int i = 0; i < elemList.Count; i++)
                {
                    XmlElement elem = (XmlElement)elemList[i];

                    decla = new Declaracion();
                    // canal, manifiesto and valor are required attributes; a missing one makes
                    // GetNamedItem return null and the following .Value throws.
                    decla.Canal = elem.Attributes.GetNamedItem("canal").Value;
                    decla.Manifiesto = elem.Attributes.GetNamedItem("manifiesto").Value;
                    decla.Valor = elem.Attributes.GetNamedItem("valor").Value;
                    decla.DocumentoTransporte = elem.GetElementsByTagName("tit")[0].InnerText;
                    decla.VencimientoTemporal = elem.GetElementsByTagName("vtoTemp")[0].InnerText;


                    // fob uses the attribute names moneda and importe, while fle and seg below use
                    // mon and imp; each must match the source exactly.
                    decla.FobMoneda = elem.GetElementsByTagName("fob")[0].Attributes.GetNamedItem("moneda").Value;
                    decla.FobImporte = elem.GetElementsByTagName("fob")[0].Attributes.GetNamedItem("importe").Value;

                    decla.DescVendedor = elem.GetElementsByTagName("vend")[0].InnerText;
                    decla.CondicionVenta = elem.GetElementsByTagName("cvta")[0].InnerText;
                    decla.DescCondicionVenta = elem.GetElementsByTagName("dcvta")[0].InnerText;
                    decla.Via = elem.GetElementsByTagName("vmed")[0].InnerText;
                    decla.MedioTransporte = elem.GetElementsByTagName("dvmed")[0].InnerText;

                    decla.FleteMoneda = elem.GetElementsByTagName("fle")[0].Attributes.GetNamedItem("mon").Value;
                    decla.FleteImporte = elem.GetElementsByTagName("fle")[0].Attributes.GetNamedItem("imp").Value;

                    decla.SeguroMoneda = elem.GetElementsByTagName("seg")[0].Attributes.GetNamedItem("mon").Value;
                    decla.SeguroImporte = elem.GetElementsByTagName("seg")[0].Attributes.GetNamedItem("imp").Value;



                    decla.AgenteTransporte = elem.GetElementsByTagName("ata")[0].InnerText;
                    decla.Transporte = elem.GetElementsByTagName("trsp")[0].InnerText;
                    decla.FechaArribo = elem.GetElementsByTagName("farr")[0].InnerText;
                    decla.TotalBultos = elem.GetElementsByTagName("bul")[0].InnerText;
                    decla.PesoBruto = elem.GetElementsByTagName("pbru")[0].InnerText;
                    decla.PesoGuia = elem.GetElementsByTagName("pgui")[0].InnerText;
                    decla.MontivoDeAnulacion = elem.GetElementsByTagName("motanul")[0].InnerText;
                    decla.Tipo = elem.GetElementsByTagName("tipo")[0].InnerText;

                    // The detItem text is a semicolon-separated row; exactly one detItem must
                    // exist under the decla, otherwise the else branch throws and stops the whole
                    // parse.
                    XmlNodeList detList = elem.GetElementsByTagName("detItem");
                    if (detList.Count == 1)
                    {
                        string tx = detList.Item(0).InnerText;
                        char[] dele = { ';' };
                        // Split keeps empty fields, so positions stay fixed: with
                        // "a;b;c;d;e;f;g;h;i;j;k", CuitImpoExpo is "b", Destinacion "h", Estado
                        // "i" and FechaOficializacion "k". Positions 0, 5, 6 and 9 are skipped,
                        // and fewer than 11 parts throws IndexOutOfRangeException.
                        string[] parts = tx.Split(dele);

                        decla.CuitImpoExpo = parts[1];
                        decla.DescImpoExpo = parts[2];
                        decla.CuitDespa = parts[3];
                        decla.DescDespa = parts[4];
                        decla.Destinacion = parts[7];
                        decla.Estado = parts[8];
                        decla.FechaOficializacion = parts[10];


                        // FechaEstado comes from the first fecha descendant; if there is none,
                        // Item(0) returns null and InnerText throws.
                        XmlNodeList fechaList = elem.GetElementsByTagName("fecha");
                        decla.FechaEstado = fechaList.Item(0).InnerText;
                    }
                    else
                        throw new Exception("Error Parseando xml declaracion detallada.");

                    list.Add(decla);

                }
            }
            return list;
        }
    }
}
