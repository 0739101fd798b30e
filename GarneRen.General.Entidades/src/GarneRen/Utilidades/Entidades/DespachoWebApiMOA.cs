using System;

namespace GarneRen.Utilidades.Entidades
{
    /// <summary>
    /// Plain data holder with no validation. Every setter stores the value exactly as given,
    /// including null, empty or negative values. Nothing keeps the amount/currency pairs, the
    /// per-status dates or Estado consistent with each other.
    /// </summary>
    public class DespachoWebApiMOA
    {
        private Int32 _ID;
        private String _CuitDespachante;
        private String _CuitImpoExpo;
        private String _Via;
        private DateTime? _FechaOficializacion;
        private String _NroDespacho;
        private String _Canal;
        private String _DescVendedor;
        /// <summary>
        /// Each amount has a matching currency string in the next field. The class does not link
        /// them, so an amount can hold a value while its currency is null, or the reverse.
        /// </summary>
        private Decimal? _FobImporte;
        private String _FobMoneda;
        private Decimal? _FleteImporte;
        private String _FleteMoneda;
        private Decimal? _SeguroImporte;
        private String _SeguroMoneda;
        private String _AgenteTransporte;
        private String _Transporte;
        private String _DocumentoTransporte;
        private Decimal? _TotalBultos;
        private Decimal? _PesoBruto;
        private Decimal? _PesoGuia;
        private String _CondicionVenta;
        private String _DescripcionCondicionVenta;
        private String _DescripcionDespachante;
        private String _DescImpoExpo;
        private DateTime? _FechaEstado;
        private String _Estado;
        private String _Destinacion;
        private DateTime? _FechaArribo;
        private String _Manifiesto;
        private String _MedioTransporte;
        private DateTime? _VencimientoTemporal;
        private String _MontivoDeAnulacion;
        private Int32 _IdUsuario;
        private Int32 _ConsultaID;
        private DateTime? _FechaCreacion;
        private DateTime? _FechaModificado;

        private Int32 _Tipo;
        /// <summary>
        /// There is one nullable date per status suffix. All start null and are set independently.
        /// Assigning Estado or FechaEstado never fills or clears any of them.
        /// </summary>
        private DateTime? _FechaEstadoANUL;
        private DateTime? _FechaEstadoAUTO;
        private DateTime? _FechaEstadoBLOQ;
        private DateTime? _FechaEstadoCANC;
        private DateTime? _FechaEstadoDENU;
        private DateTime? _FechaEstadoOFIC;
        private DateTime? _FechaEstadoPRES;
        private DateTime? _FechaEstadoSALI;
        private DateTime? _FechaEstadoVENC;
        private DateTime? _FechaEstadoOBSR;
        /// <summary>
        /// These fields are non-nullable decimals, so 0 is both the default and a real amount. For
        /// the adjustments, the deposit amount and the allocated amount, a missing value cannot be
        /// told apart from zero.
        /// </summary>
        private decimal _AjusteIncluir;
        private decimal _AjusteDeducir;
        /// <summary>
        /// The deposit and allocation dates are nullable while their amounts are not. On a fresh
        /// instance each pair holds a null date with amount 0.
        /// </summary>
        private DateTime? _FechaDeposito;
        private decimal _MontoDeposito;
        private DateTime? _FechaAfectacion;
        private decimal _MontoAfectado;
        /// <summary>
        /// DescargarAjuste and DescargarFactura are plain Int32 values with no range check. A new
        /// instance holds 0 in both.
        /// </summary>
        private Int32 _DescargarAjuste;
        private Int32 _DescargarFactura;
        private DateTime? _FechaVencimiento;


        public DateTime? FechaEstadoANUL
        {
            get { return _FechaEstadoANUL; }
            set { _FechaEstadoANUL = value; }
        }

        public DateTime? FechaEstadoAUTO
        {
            get { return _FechaEstadoAUTO; }
            set { _FechaEstadoAUTO = value; }
        }

        public DateTime? FechaEstadoBLOQ
        {
            get { return _FechaEstadoBLOQ; }
            set { _FechaEstadoBLOQ = value; }
        }

        public DateTime? FechaEstadoCANC
        {
            get { return _FechaEstadoCANC; }
            set { _FechaEstadoCANC = value; }
        }

        public DateTime? FechaEstadoDENU
        {
            get { return _FechaEstadoDENU; }
            set { _FechaEstadoDENU = value; }
        }

        public DateTime? FechaEstadoOFIC
        {
            get { return _FechaEstadoOFIC; }
            set { _FechaEstadoOFIC = value; }
        }
        public DateTime? FechaEstadoPRES
        {
            get { return _FechaEstadoPRES; }
            set { _FechaEstadoPRES = value; }
        }

        public DateTime? FechaEstadoSALI
        {
            get { return _FechaEstadoSALI; }
            set { _FechaEstadoSALI = value; }
        }
        public DateTime? FechaEstadoVENC
        {
            get { return _FechaEstadoVENC; }
            set { _FechaEstadoVENC = value; }
        }

        public DateTime? FechaEstadoOBSR
        {
            get { return _FechaEstadoOBSR; }
            set { _FechaEstadoOBSR = value; }
        }
        /// <summary>
        /// FechaVencimiento is stored separately from VencimientoTemporal and FechaEstadoVENC, and
        /// the class keeps no link between the three.
        /// </summary>
        public DateTime? FechaVencimiento
        {
            get { return _FechaVencimiento; }
            set { _FechaVencimiento = value; }
        }

        /// <summary>
        /// ID del despacho
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// CUIT del despachante
        /// </summary>
        public string CuitDespachante
        {
            get { return _CuitDespachante; }
            set { _CuitDespachante = value; }
        }

        /// <summary>
        /// CUIT del IMPO/EXPO
        /// </summary>
        public string CuitImpoExpo
        {
            get { return _CuitImpoExpo; }
            set { _CuitImpoExpo = value; }
        }

        /// <summary>
        /// Via del despacho ej: "A - Aérea" "C - Carretera" "M - Marítima" "E - Postal"
        /// </summary>
        public string Via
        {
            get { return _Via; }
            set { _Via = value; }
        }

        /// <summary>
        /// Fecha oficializacion del despacho
        /// </summary>
        public DateTime? FechaOficializacion
        {
            get { return _FechaOficializacion; }
            set { _FechaOficializacion = value; }
        }

        /// <summary>
        /// Numero de despacho
        /// </summary>
        public string NroDespacho
        {
            get { return _NroDespacho; }
            set { _NroDespacho = value; }
        }

        /// <summary>
        /// Canal de circulación
        /// </summary>
        public string Canal
        {
            get { return _Canal; }
            set { _Canal = value; }
        }

        /// <summary>
        /// Descripcion del vendedor
        /// </summary>
        public string DescVendedor
        {
            get { return _DescVendedor; }
            set { _DescVendedor = value; }
        }

        /// <summary>
        /// Importe del FOB
        /// </summary>
        public decimal? FobImporte
        {
            get { return _FobImporte; }
            set { _FobImporte = value; }
        }

        /// <summary>
        /// Moneda del FOB, se debe utilizar la nomenclatura de moneda 
        /// </summary>
        public string FobMoneda
        {
            get { return _FobMoneda; }
            set { _FobMoneda = value; }
        }

        /// <summary>
        /// Importe del Flete
        /// </summary>
        public decimal? FleteImporte
        {
            get { return _FleteImporte; }
            set { _FleteImporte = value; }
        }

        /// <summary>
        /// Moneda del flete, se debe utilizar la nomenclatura de moneda 
        /// </summary>
        public string FleteMoneda
        {
            get { return _FleteMoneda; }
            set { _FleteMoneda = value; }
        }

        /// <summary>
        /// Importe del seguro
        /// </summary>
        public decimal? SeguroImporte
        {
            get { return _SeguroImporte; }
            set { _SeguroImporte = value; }
        }

        /// <summary>
        /// Moneda del seguro, se debe utilizar la nomenclatura de moneda 
        /// </summary>
        public string SeguroMoneda
        {
            get { return _SeguroMoneda; }
            set { _SeguroMoneda = value; }
        }

        /// <summary>
        /// Agente de transporte con que viene la carga
        /// </summary>
        public string AgenteTransporte
        {
            get { return _AgenteTransporte; }
            set { _AgenteTransporte = value; }
        }

        /// <summary>
        /// Nombre del transporte internacional con el que viene la carga
        /// </summary>
        public string Transporte
        {
            get { return _Transporte; }
            set { _Transporte = value; }
        }

        /// <summary>
        /// Numero de Guia o BL con que viene la carga
        /// </summary>
        public string DocumentoTransporte
        {
            get { return _DocumentoTransporte; }
            set { _DocumentoTransporte = value; }
        }

        /// <summary>
        /// Total de bultos del despacho
        /// </summary>
        public decimal? TotalBultos
        {
            get { return _TotalBultos; }
            set { _TotalBultos = value; }
        }

        /// <summary>
        /// Peso Bruto Total de la carga
        /// </summary>
        public decimal? PesoBruto
        {
            get { return _PesoBruto; }
            set { _PesoBruto = value; }
        }

        /// <summary>
        /// Peso neto total de la carga
        /// </summary>
        public decimal? PesoGuia
        {
            get { return _PesoGuia; }
            set { _PesoGuia = value; }
        }

        /// <summary>
        /// Condicion de venta internacional con que fue cerrada la compra
        /// </summary>
        public string CondicionVenta
        {
            get { return _CondicionVenta; }
            set { _CondicionVenta = value; }
        }

        /// <summary>
        /// Tabla de Condiciones de venta 
        /// </summary>
        public string DescripcionCondicionVenta
        {
            get { return _DescripcionCondicionVenta; }
            set { _DescripcionCondicionVenta = value; }
        }

        /// <summary>
        /// Descripcion del despachante.
        /// </summary>
        public string DescripcionDespachante
        {
            get { return _DescripcionDespachante; }
            set { _DescripcionDespachante = value; }
        }

        /// <summary>
        /// Descripcion del importador/exportador. 
        /// </summary>
        public string DescImpoExpo
        {
            get { return _DescImpoExpo; }
            set { _DescImpoExpo = value; }
        }

        /// <summary>
        /// Fecha en la que el despacho cambia de estado.
        /// </summary>
        public DateTime? FechaEstado
        {
            // This holds a single date for the current state. It is not derived from the
            // per-status dates above, and setting it does not update them.
            get { return _FechaEstado; }
            set { _FechaEstado = value; }
        }

        /// <summary>
        /// Estado del despacho, por ej: "C-Cancelado", "L-Entrega de documentos”. 
        /// </summary>
        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        /// <summary>
        /// Táctica de la operación 
        /// </summary>
        public string Destinacion
        {
            get { return _Destinacion; }
            set { _Destinacion = value; }
        }

        /// <summary>
        /// Fecha de arribo
        /// </summary>
        public DateTime? FechaArribo
        {
            get { return _FechaArribo; }
            set { _FechaArribo = value; }
        }

        /// <summary>
        /// Numero de Manifiesto asignado en el despacho
        /// </summary>
        public string Manifiesto
        {
            get { return _Manifiesto; }
            set { _Manifiesto = value; }
        }

        /// <summary>
        /// Código del medio de transporte local
        /// </summary>
        public string MedioTransporte
        {
            get { return _MedioTransporte; }
            set { _MedioTransporte = value; }
        }

        /// <summary>
        /// Fecha de vencimiento de la admisión temporal asociada al despacho
        /// </summary>
        public DateTime? VencimientoTemporal
        {
            get { return _VencimientoTemporal; }
            set { _VencimientoTemporal = value; }
        }

        /// <summary>
        /// Motivo de anulación en caso de que el despacho está anulado
        /// </summary>
        public string MontivoDeAnulacion
        {
            // The property keeps the field's spelling, so anything that binds or serializes by
            // name depends on this exact name. Renaming either one breaks that binding.
            get { return _MontivoDeAnulacion; }
            set { _MontivoDeAnulacion = value; }
        }

        /// <summary>
        /// Usuario de la web que realizó la consulta
        /// </summary>
        public Int32 IdUsuario
        {
            get { return _IdUsuario; }
            set { _IdUsuario = value; }
        }

        /// <summary>
        /// ConsultaID has no accompanying summary. Like IdUsuario and ID, it starts at 0, and the
        /// class accepts 0 or negative values without complaint.
        /// </summary>
        public Int32 ConsultaID
        {
            get { return _ConsultaID; }
            set { _ConsultaID = value; }
        }

        /// <summary>
        /// Fecha en que se agrega el despacho a la base de datos local
        /// </summary>
        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set { _FechaCreacion = value; }
        }

        /// <summary>
        /// Fecha en que se modificó el despacho por última vez
        /// </summary>
        public DateTime? FechaModificado
        {
            get { return _FechaModificado; }
            set { _FechaModificado = value; }
        }

        /// <summary>
        /// Tipo is an Int32 with no range check. It starts at 0.
        /// </summary>
        public Int32 Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public decimal AjusteIncluir
        {
            get { return _AjusteIncluir; }
            set { _AjusteIncluir = value; }
        }

        public decimal AjusteDeducir
        {
            get { return _AjusteDeducir; }
            set { _AjusteDeducir = value; }
        }

        public DateTime? FechaDeposito
        {
            get { return _FechaDeposito; }
            set { _FechaDeposito = value; }
        }

        public decimal MontoDeposito
        {
            get { return _MontoDeposito; }
            set { _MontoDeposito = value; }
        }

        public DateTime? FechaAfectacion
        {
            get { return _FechaAfectacion; }
            set { _FechaAfectacion = value; }
        }

        public decimal MontoAfectado
        {
            get { return _MontoAfectado; }
            set { _MontoAfectado = value; }
        }

        public Int32 DescargarAjuste
        {
            get { return _DescargarAjuste; }
            set { _DescargarAjuste = value; }
        }

        public Int32 DescargarFactura
        {
            get { return _DescargarFactura; }
            set { _DescargarFactura = value; }
        }


        /// <summary>
        /// Most assignments here repeat the defaults the runtime already gives. The ones that
        /// matter are the six nullable amount, count and weight fields,
        /// which do not start as null. Changing these lines changes what a record that was never
        /// filled looks like to every caller.
        /// </summary>
        public DespachoWebApiMOA()
        {
            _ID = 0;
            _CuitDespachante = null;
            _CuitImpoExpo = null;
            _Via = null;
            // Like the other dates, this starts as null. A record whose service data never sets
            // this date reports HasValue as false.
            _FechaOficializacion = null;
            _NroDespacho = null;
            _Canal = null;
            _DescVendedor = null;
            // The FOB, freight and insurance amounts are nullable but start at 0, not null. Null
            // appears only if a caller or deserializer assigns it explicitly, so code that treats
            // null as "not declared" sees 0 on a fresh instance.
            _FobImporte = 0;
            _FobMoneda = null;
            _FleteImporte = 0;
            _FleteMoneda = null;
            _SeguroImporte = 0;
            _SeguroMoneda = null;
            _AgenteTransporte = null;
            _Transporte = null;
            _DocumentoTransporte = null;
            // Packages and both weights follow the same rule. A new instance reports 0, not null,
            // until something overwrites them.
            _TotalBultos = 0;
            _PesoBruto = 0;
            _PesoGuia = 0;
            _CondicionVenta = null;
            _DescripcionCondicionVenta = null;
            _DescripcionDespachante = null;
            _DescImpoExpo = null;
            _FechaEstado = null;
            _Estado = null;
            _Destinacion = null;
            _FechaArribo = null;
            _Manifiesto = null;
            _MedioTransporte = null;
            _VencimientoTemporal = null;
            _MontivoDeAnulacion = null;
            _IdUsuario = 0;
            _ConsultaID = 0;
            _FechaCreacion = null;
            _FechaModificado = null;
            _Tipo = 0;
            _AjusteIncluir = 0;
            _AjusteDeducir = 0;
            _FechaDeposito = null;
            _MontoDeposito = 0;
            _FechaAfectacion = null;
            _MontoAfectado = 0;
            _DescargarAjuste = 0;
            _DescargarFactura = 0;
            _FechaEstadoANUL = null;
            _FechaEstadoAUTO = null;
            _FechaEstadoBLOQ = null;
            _FechaEstadoCANC = null;
            _FechaEstadoDENU = null;
            _FechaEstadoOFIC = null;
            _FechaEstadoPRES = null;
            _FechaEstadoSALI = null;
            _FechaEstadoVENC = null;
            _FechaEstadoOBSR = null;
            _FechaVencimiento = null;
        }
    }
}
