/*
 * Search criteria and paging values shaped for XmlSerializer: each public read/write property
 * becomes an element named after it. The nullable criteria carry XmlElement(IsNullable = true), so
 * a null is written as an element marked xsi:nil="true" instead of being left out, and it reads
 * back as null. Strings have no such attribute, so a null string produces no element. The int
 * members are always written, as 0 when unset.
 */
using System;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.Views
{
    public class WebSearch
    {
        /// <summary>
        /// NUM_PAGINA and TAM_PAGINA are plain ints, so an unset page or size is sent as 0. Nothing
        /// here checks ranges or that the size is positive.
        /// </summary>
        private int nUM_PAGINAField;
        private int tAM_PAGINAField;
        /// <summary>
        /// Has no nullable form: it defaults to 0 and is always serialized.
        /// </summary>
        private int idUsuarioField;


        private Nullable<int> idDespachanteField;

        private Nullable<int> idImpoExpoField;

        /// <summary>
        /// Recepcion and WsDok each keep separate Desde and Hasta bounds. Nothing checks that Desde
        /// precedes Hasta or that both are given, so an open-ended range is one bound left null.
        /// </summary>
        private Nullable<DateTime> fechaRecepcionHastaField;

        private Nullable<DateTime> fechaWsDokDesdeField;

        private Nullable<DateTime> fechaWsDokHastaField;

        private Nullable<int> generadorIdField;

        private string numeroDespachoField;

        private Nullable<DateTime> fechaRecepcionDesdeField;

        private string aduanaField;

        private Nullable<int> anioField;

        private Nullable<int> idField;

        private string estadoField;

        private string nroTicketField;

        private string sigeaField;

        private string nroFacturaField;

        private int documentoAdicionalField;

        /// <summary>
        /// As a null string it is left out of the XML, like the other string criteria.
        /// </summary>
        public string Referencia { get; set; }

        public int NUM_PAGINA
        {
            get
            {
                return this.nUM_PAGINAField;
            }
            set
            {
                this.nUM_PAGINAField = value;
            }
        }

        public int TAM_PAGINA
        {
            get
            {
                return this.tAM_PAGINAField;
            }
            set
            {
                this.tAM_PAGINAField = value;
            }
        }


        public int IdUsuario
        {
            get
            {
                return this.idUsuarioField;
            }
            set
            {
                this.idUsuarioField = value;
            }
        }

        /// <summary>
        /// A null value is written as &lt;IdDespachante xsi:nil="true" /&gt;, so the element is
        /// present but empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<int> IdDespachante
        {
            get
            {
                return this.idDespachanteField;
            }
            set
            {
                this.idDespachanteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<int> IdImpoExpo
        {
            get
            {
                return this.idImpoExpoField;
            }
            set
            {
                this.idImpoExpoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<System.DateTime> FechaRecepcionHasta
        {
            get
            {
                return this.fechaRecepcionHastaField;
            }
            set
            {
                this.fechaRecepcionHastaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<System.DateTime> FechaWsDokDesde
        {
            get
            {
                return this.fechaWsDokDesdeField;
            }
            set
            {
                this.fechaWsDokDesdeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<System.DateTime> FechaWsDokHasta
        {
            get
            {
                return this.fechaWsDokHastaField;
            }
            set
            {
                this.fechaWsDokHastaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<int> GeneradorId
        {
            get
            {
                return this.generadorIdField;
            }
            set
            {
                this.generadorIdField = value;
            }
        }

        /// <summary>
        /// No IsNullable attribute: a null number is omitted from the XML, while an empty string
        /// becomes an empty element.
        /// </summary>
        public string NumeroDespacho
        {
            get
            {
                return this.numeroDespachoField;
            }
            set
            {
                this.numeroDespachoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<System.DateTime> FechaRecepcionDesde
        {
            get
            {
                return this.fechaRecepcionDesdeField;
            }
            set
            {
                this.fechaRecepcionDesdeField = value;
            }
        }

        /// <summary>
        /// Aduana, Estado, NroTicket, Sigea and NroFactura are free strings that the setters store
        /// unchanged, with no trimming or case folding.
        /// </summary>
        public string Aduana
        {
            get
            {
                return this.aduanaField;
            }
            set
            {
                this.aduanaField = value;
            }
        }

        /// <summary>
        /// Any int is accepted, since the setter only stores the value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<int> Anio
        {
            get
            {
                return this.anioField;
            }
            set
            {
                this.anioField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Nullable<int> Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string Estado
        {
            get
            {
                return this.estadoField;
            }
            set
            {
                this.estadoField = value;
            }
        }

        public string NroTicket
        {
            get
            {
                return this.nroTicketField;
            }
            set
            {
                this.nroTicketField = value;
            }
        }

        public string Sigea
        {
            get
            {
                return this.sigeaField;
            }
            set
            {
                this.sigeaField = value;
            }
        }

        public string NroFactura
        {
            get
            {
                return this.nroFacturaField;
            }
            set
            {
                this.nroFacturaField = value;
            }
        }

        /// <summary>
        /// Unlike the other optional criteria, this is not nullable, so it cannot express "no
        /// filter" and reads 0 by default.
        /// </summary>
        public int DocumentoAdicional
        {
            get
            {
                return this.documentoAdicionalField;
            }
            set
            {
                this.documentoAdicionalField = value;
            }
        }
    }
}
