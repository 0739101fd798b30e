/*
 * Holds one catalogue article as private fields behind get/set properties: the keys IdCatalogo and
 * IDARTICULO, codes such as ncm and naladisa, unit, quantity and price, KGNETO, FOB and
 * ArtKgUnitario, the canc texts, nine observation strings, usuario, fecha and estado, and the
 * SYDELIA data. Every setter stores its value unchanged and every getter returns it unchanged,
 * with no checks, conversions or derived values. Value-type members cannot hold null, so an unset
 * decimal or int reads as 0 and an unset fecha reads as DateTime.MinValue.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.SQL
{
    public class catarticulos
    {
        /// <summary>
        /// IdCatalogo and IDARTICULO are spelled differently from idcatalogo and idarticulo in
        /// articulo_informacion and articulo_ventaja. A case-sensitive name match would not pair
        /// them; a case-insensitive one would.
        /// </summary>
        private string _IdCatalogo;
        private string _IDARTICULO;
        /// <summary>
        /// ncm is a string, so leading zeros and any dots in the code are preserved exactly as
        /// given.
        /// </summary>
        private string _ncm;
        private string _IdUnidad;
        /// <summary>
        /// Cantidad and Preciounitario are plain decimals; nothing here multiplies them, and FOB is
        /// stored separately.
        /// </summary>
        private decimal _Cantidad;
        private decimal _Preciounitario;
        /// <summary>
        /// Estadistica is text while valorrelacionestadistica is a decimal, and the two are set
        /// independently.
        /// </summary>
        private string _Estadistica;
        private decimal _valorrelacionestadistica;
        /// <summary>
        /// IdPais and idpaisproc are separate strings; neither is filled from the other.
        /// </summary>
        private string _IdPais;
        private string _EstadoMerc;
        /// <summary>
        /// Sufijos uses mixed case here, while subitems names its property SUFIJOS in capitals.
        /// </summary>
        private string _Sufijos;
        private string _descripcion;
        /// <summary>
        /// Biendeuso is a string rather than a bool, so any text is accepted.
        /// </summary>
        private string _Biendeuso;
        /// <summary>
        /// codprorrateo is free text; nothing here checks it against the codigo of any prorrateo
        /// row.
        /// </summary>
        private string _codprorrateo;
        /// <summary>
        /// insumostemp and insumosacons are strings here but decimals in subitems. Copying from
        /// this class to that one needs parsing, and decimal.Parse throws on text such as "n/a".
        /// </summary>
        private string _insumostemp;
        private string _insumosacons;
        /// <summary>
        /// All four canc fields are strings, including cancCantidad, so any arithmetic on them
        /// needs parsing first.
        /// </summary>
        private string _cancelaciones;
        private string _cancCantidad;
        private string _cancnroitem;
        private string _cancnrosubitem;
        private string _deresp;
        /// <summary>
        /// valorderesp is a string here and a decimal in subitems; deresp is text in both classes.
        /// </summary>
        private string _valorderesp;
        private string _lapi;
        /// <summary>
        /// KGNETO and FOB are non-nullable decimals, so 0 is indistinguishable from never set.
        /// </summary>
        private decimal _KGNETO;
        private decimal _FOB;
        private string _ITFILLER;
        private string _otros;
        /// <summary>
        /// codigoean is kept as text, so leading zeros survive and no check digit is verified.
        /// </summary>
        private string _codigoean;
        /// <summary>
        /// ArtKgUnitario is stored alone; it is neither derived from KGNETO nor used to derive it.
        /// </summary>
        private decimal _ArtKgUnitario;
        /// <summary>
        /// ONCCACategoria and ONCCACortes also exist on caratula and subitems, and each class holds
        /// its own copy.
        /// </summary>
        private string _ONCCACategoria;
        private string _ONCCACortes;
        private string _usuario;
        /// <summary>
        /// fecha is a non-nullable DateTime, so an article whose date was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private string _estado;
        private string _idpaisproc;
        private string _naladisa;
        private string _Descripcion_Rensatix;
        /// <summary>
        /// observacion1 through observacion9 are nine separate strings; there is no tenth and no
        /// collection over them.
        /// </summary>
        private string _observacion1;
        private string _observacion2;
        private string _observacion3;
        private string _observacion4;
        private string _observacion5;
        private string _observacion6;
        private string _observacion7;
        private string _observacion8;
        private string _observacion9;
        /// <summary>
        /// The two IDNormasOrigen strings match ncm and naladisa by name only; nothing checks that
        /// they agree with those codes.
        /// </summary>
        private string _IDNormasOrigenNCM;
        private string _IDNormasOrigenNALADISA;
        /// <summary>
        /// tieneSYDELIA is an int, not a bool, and any value other than 0 or 1 is kept as is.
        /// </summary>
        private int _tieneSYDELIA;
        /// <summary>
        /// anexoSYDELIA is not cleared or checked when tieneSYDELIA is 0, and anexoLNAanterior is
        /// likewise independent.
        /// </summary>
        private string _anexoSYDELIA;
        private string _anexoLNAanterior;

        public string IdCatalogo
        {
            get
            {
                return _IdCatalogo;
            }
            set
            {
                _IdCatalogo = value;
            }
        }

        public string IDARTICULO
        {
            get
            {
                return _IDARTICULO;
            }
            set
            {
                _IDARTICULO = value;
            }
        }

        public string ncm
        {
            get
            {
                return _ncm;
            }
            set
            {
                _ncm = value;
            }
        }

        public string IdUnidad
        {
            get
            {
                return _IdUnidad;
            }
            set
            {
                _IdUnidad = value;
            }
        }

        /// <summary>
        /// Returned exactly as stored, with no rounding or scale applied.
        /// </summary>
        public decimal Cantidad
        {
            get
            {
                return _Cantidad;
            }
            set
            {
                _Cantidad = value;
            }
        }

        public decimal Preciounitario
        {
            get
            {
                return _Preciounitario;
            }
            set
            {
                _Preciounitario = value;
            }
        }

        public string Estadistica
        {
            get
            {
                return _Estadistica;
            }
            set
            {
                _Estadistica = value;
            }
        }

        public decimal valorrelacionestadistica
        {
            get
            {
                return _valorrelacionestadistica;
            }
            set
            {
                _valorrelacionestadistica = value;
            }
        }

        public string IdPais
        {
            get
            {
                return _IdPais;
            }
            set
            {
                _IdPais = value;
            }
        }

        public string EstadoMerc
        {
            get
            {
                return _EstadoMerc;
            }
            set
            {
                _EstadoMerc = value;
            }
        }

        public string Sufijos
        {
            get
            {
                return _Sufijos;
            }
            set
            {
                _Sufijos = value;
            }
        }

        public string descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }

        public string Biendeuso
        {
            get
            {
                return _Biendeuso;
            }
            set
            {
                _Biendeuso = value;
            }
        }

        public string codprorrateo
        {
            get
            {
                return _codprorrateo;
            }
            set
            {
                _codprorrateo = value;
            }
        }

        public string insumostemp
        {
            get
            {
                return _insumostemp;
            }
            set
            {
                _insumostemp = value;
            }
        }

        public string insumosacons
        {
            get
            {
                return _insumosacons;
            }
            set
            {
                _insumosacons = value;
            }
        }

        public string cancelaciones
        {
            get
            {
                return _cancelaciones;
            }
            set
            {
                _cancelaciones = value;
            }
        }

        public string cancCantidad
        {
            get
            {
                return _cancCantidad;
            }
            set
            {
                _cancCantidad = value;
            }
        }

        public string cancnroitem
        {
            get
            {
                return _cancnroitem;
            }
            set
            {
                _cancnroitem = value;
            }
        }

        public string cancnrosubitem
        {
            get
            {
                return _cancnrosubitem;
            }
            set
            {
                _cancnrosubitem = value;
            }
        }

        public string deresp
        {
            get
            {
                return _deresp;
            }
            set
            {
                _deresp = value;
            }
        }

        public string valorderesp
        {
            get
            {
                return _valorderesp;
            }
            set
            {
                _valorderesp = value;
            }
        }

        public string lapi
        {
            get
            {
                return _lapi;
            }
            set
            {
                _lapi = value;
            }
        }

        public decimal KGNETO
        {
            get
            {
                return _KGNETO;
            }
            set
            {
                _KGNETO = value;
            }
        }

        /// <summary>
        /// FOB is not recalculated from Cantidad and Preciounitario: 10 times 2.5 still leaves FOB
        /// at whatever was set, or 0 if nothing was.
        /// </summary>
        public decimal FOB
        {
            get
            {
                return _FOB;
            }
            set
            {
                _FOB = value;
            }
        }

        public string ITFILLER
        {
            get
            {
                return _ITFILLER;
            }
            set
            {
                _ITFILLER = value;
            }
        }

        public string otros
        {
            get
            {
                return _otros;
            }
            set
            {
                _otros = value;
            }
        }

        public string codigoean
        {
            get
            {
                return _codigoean;
            }
            set
            {
                _codigoean = value;
            }
        }

        /// <summary>
        /// Not combined with Cantidad: ArtKgUnitario 0.5 and Cantidad 4 leave KGNETO as set rather
        /// than making it 2.
        /// </summary>
        public decimal ArtKgUnitario
        {
            get
            {
                return _ArtKgUnitario;
            }
            set
            {
                _ArtKgUnitario = value;
            }
        }

        public string ONCCACategoria
        {
            get
            {
                return _ONCCACategoria;
            }
            set
            {
                _ONCCACategoria = value;
            }
        }

        public string ONCCACortes
        {
            get
            {
                return _ONCCACortes;
            }
            set
            {
                _ONCCACortes = value;
            }
        }

        public string usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
            }
        }

        /// <summary>
        /// The setter keeps whatever Kind the DateTime carries; no conversion to local or UTC time
        /// takes place.
        /// </summary>
        public DateTime fecha
        {
            get
            {
                return _fecha;
            }
            set
            {
                _fecha = value;
            }
        }

        public string estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        public string idpaisproc
        {
            get
            {
                return _idpaisproc;
            }
            set
            {
                _idpaisproc = value;
            }
        }

        public string naladisa
        {
            get
            {
                return _naladisa;
            }
            set
            {
                _naladisa = value;
            }
        }

        public string Descripcion_Rensatix
        {
            get
            {
                return _Descripcion_Rensatix;
            }
            set
            {
                _Descripcion_Rensatix = value;
            }
        }

        public string observacion1
        {
            get
            {
                return _observacion1;
            }
            set
            {
                _observacion1 = value;
            }
        }

        public string observacion2
        {
            get
            {
                return _observacion2;
            }
            set
            {
                _observacion2 = value;
            }
        }

        public string observacion3
        {
            get
            {
                return _observacion3;
            }
            set
            {
                _observacion3 = value;
            }
        }

        public string observacion4
        {
            get
            {
                return _observacion4;
            }
            set
            {
                _observacion4 = value;
            }
        }

        public string observacion5
        {
            get
            {
                return _observacion5;
            }
            set
            {
                _observacion5 = value;
            }
        }

        public string observacion6
        {
            get
            {
                return _observacion6;
            }
            set
            {
                _observacion6 = value;
            }
        }

        public string observacion7
        {
            get
            {
                return _observacion7;
            }
            set
            {
                _observacion7 = value;
            }
        }

        public string observacion8
        {
            get
            {
                return _observacion8;
            }
            set
            {
                _observacion8 = value;
            }
        }

        public string observacion9
        {
            get
            {
                return _observacion9;
            }
            set
            {
                _observacion9 = value;
            }
        }

        public string IDNormasOrigenNCM
        {
            get
            {
                return _IDNormasOrigenNCM;
            }
            set
            {
                _IDNormasOrigenNCM = value;
            }
        }

        public string IDNormasOrigenNALADISA
        {
            get
            {
                return _IDNormasOrigenNALADISA;
            }
            set
            {
                _IDNormasOrigenNALADISA = value;
            }
        }

        /// <summary>
        /// The property passes the int through unchanged in both directions, so values such as 2 or
        /// -1 read back exactly as written.
        /// </summary>
        public int tieneSYDELIA
        {
            get
            {
                return _tieneSYDELIA;
            }
            set
            {
                _tieneSYDELIA = value;
            }
        }

        /// <summary>
        /// Free text, stored whether or not tieneSYDELIA is nonzero.
        /// </summary>
        public string anexoSYDELIA
        {
            get
            {
                return _anexoSYDELIA;
            }
            set
            {
                _anexoSYDELIA = value;
            }
        }

        public string anexoLNAanterior
        {
            get
            {
                return _anexoLNAanterior;
            }
            set
            {
                _anexoLNAanterior = value;
            }
        }
    }
}
