/*
 * Wraps one raw tariff-position record whose 82 text fields, m001 to m082, are stored as read. It
 * exposes typed views of some of them: a joined description, decimal percentages parsed from text,
 * yes/no flags marked by an asterisk, and lookups that turn short codes into numbers or enum
 * values. Nothing is cached, so every property reads its field again on each access and a changed
 * field shows up at once. Parsing properties and lookups throw on text they don't accept, so a bad
 * field only fails when its property is read.
 */
using Privenex.Zaltano4.DA;
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
namespace Privenex.Zaltano4.Entidades
{
    public class Ncm
    {
        /// <summary>
        /// Properties of this class read only m004 to m010, m015 to m019, m021, m023 to m028, m041,
        /// m042, m044 to m046, m049, m053, m054, m071 and m081. The other fields are held as given.
        /// </summary>
        public string m001 { get; set; }
        public string m002 { get; set; }
        public string m003 { get; set; }
        public string m004 { get; set; }
        public string m005 { get; set; }
        public string m006 { get; set; }
        public string m007 { get; set; }
        public string m008 { get; set; }
        public string m009 { get; set; }
        public string m010 { get; set; }
        public string m011 { get; set; }
        public string m012 { get; set; }
        public string m013 { get; set; }
        public string m014 { get; set; }
        public string m015 { get; set; }
        public string m016 { get; set; }
        public string m017 { get; set; }
        public string m018 { get; set; }
        public string m019 { get; set; }
        public string m020 { get; set; }
        public string m021 { get; set; }
        public string m022 { get; set; }
        public string m023 { get; set; }
        public string m024 { get; set; }
        public string m025 { get; set; }
        public string m026 { get; set; }
        public string m027 { get; set; }
        public string m028 { get; set; }
        public string m029 { get; set; }
        public string m030 { get; set; }
        public string m031 { get; set; }
        public string m032 { get; set; }
        public string m033 { get; set; }
        public string m034 { get; set; }
        public string m035 { get; set; }
        public string m036 { get; set; }
        public string m037 { get; set; }
        public string m038 { get; set; }
        public string m039 { get; set; }
        public string m040 { get; set; }
        public string m041 { get; set; }
        public string m042 { get; set; }
        public string m043 { get; set; }
        public string m044 { get; set; }
        public string m045 { get; set; }
        public string m046 { get; set; }
        public string m047 { get; set; }
        public string m048 { get; set; }
        public string m049 { get; set; }
        public string m050 { get; set; }
        public string m051 { get; set; }
        public string m052 { get; set; }
        public string m053 { get; set; }
        public string m054 { get; set; }
        public string m055 { get; set; }
        public string m056 { get; set; }
        public string m057 { get; set; }
        public string m058 { get; set; }
        public string m059 { get; set; }
        public string m060 { get; set; }
        public string m061 { get; set; }
        public string m062 { get; set; }
        public string m063 { get; set; }
        public string m064 { get; set; }
        public string m065 { get; set; }
        public string m066 { get; set; }
        public string m067 { get; set; }
        public string m068 { get; set; }
        public string m069 { get; set; }
        public string m070 { get; set; }
        public string m071 { get; set; }
        public string m072 { get; set; }
        public string m073 { get; set; }
        public string m074 { get; set; }
        public string m075 { get; set; }
        public string m076 { get; set; }
        public string m077 { get; set; }
        public string m078 { get; set; }
        public string m079 { get; set; }
        public string m080 { get; set; }
        public string m081 { get; set; }
        public string m082 { get; set; }

        public string POSICION_ARANCELARIA { get; set; }

        public TipoNcm? Tipo { get; set; }

        /// <summary>
        /// Joins m004 to m010 in order with no separator. A null field adds nothing, so seven nulls
        /// give an empty string and "ABC" + null + "DEF" gives "ABCDEF". Any padding inside the
        /// fields is kept.
        /// </summary>
        public string Descripcion
        {
            get
            {
                return m004 + m005 + m006 + m007 + m008 + m009 + m010;
            }
        }

        /// <summary>
        /// Like every Porcentaje property that calls Decimal.Parse, this parses with
        /// InvariantCulture, so "." is the decimal point on any machine and "3.5" becomes 3.5m. A
        /// null field throws ArgumentNullException, and an empty or non-numeric one throws
        /// FormatException, on each read.
        /// </summary>
        public decimal PorcentajeTasaEstadistica
        {
            get
            {
                return Decimal.Parse(m016, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeDerechoImpoExtrazona
        {
            get
            {
                return Decimal.Parse(m015, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeDerechoImpoIntrazona
        {
            get
            {
                return Decimal.Parse(m021, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeDerechoEspecifico
        {
            get
            {
                return Decimal.Parse(m017, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeDerechoExportacion
        {
            get
            {
                return Decimal.Parse(m018, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeReintegroExtrazona
        {
            get
            {
                return Decimal.Parse(m019, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The three per-country reintegro rates read m023, m024 and m025 in that order; m022 is
        /// not read here.
        /// </summary>
        public decimal PorcentajeReintegroBrasil
        {
            get
            {
                return Decimal.Parse(m023, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeReintegroUruguay
        {
            get
            {
                return Decimal.Parse(m024, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeReintegroParaguay
        {
            get
            {
                return Decimal.Parse(m025, CultureInfo.InvariantCulture);
            }
        }

        public decimal PorcentajeAEC
        {
            get
            {
                return Decimal.Parse(m026, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// True only when the field is exactly "*"; null, an empty string or " *" all give false.
        /// The six flag properties below apply the same test to their own fields.
        /// </summary>
        public bool TieneSeguridadElectrica
        {
            get
            {
                return m053 == "*";
            }
        }

        public bool EsBienDeCapital
        {
            get
            {
                return m028 == "*";
            }
        }

        public bool TieneImpuestosInternos
        {
            get
            {
                return m041 == "*";
            }
        }

        public bool TieneEstampillado
        {
            get
            {
                return m042 == "*";
            }
        }

        public bool TieneIntervencion
        {
            get
            {
                return m044 == "*";
            }
        }

        public bool TieneProhibicion
        {
            get
            {
                return m045 == "*";
            }
        }

        public bool TieneDumping
        {
            get
            {
                return m046 == "*";
            }
        }

        /// <summary>
        /// "1" gives 365 days, "2" gives 120 and an empty string gives 0, while any other text
        /// throws with the code in the message. There is no null case, so a null m071 reaches
        /// default and throws too, unlike RegimenAutomotriz, which maps null to Ninguno.
        /// </summary>
        public int DiasIngresoDivisas
        {
            get
            {
                switch (this.m071)
                {
                    case "1":
                        return 365;
                    case "2":
                        return 120;
                    case "":
                        return 0;
                    default:
                        throw new Exception($"Codigo Mercado de cambios {m071} desconocido");
                }
            }
        }

        /// <summary>
        /// Reads the same m049 code as PorcentajeIVA: "" or "0" give 0, "1" gives 10, and "2" or
        /// "3" give 20. For m049 = "1" the pair is 10.5 there and 10 here. Null and unknown codes
        /// throw. A new code has to go into both switches, or the one left without it throws for
        /// that code.
        /// </summary>
        public decimal PorcentajeIVAAdicional
        {
            get
            {
                switch (this.m049)
                {
                    case "":
                        return decimal.Zero;

                    case "0":
                        return decimal.Zero;

                    case "1":
                        return 10m;

                    case "2":
                        return 20m;

                    case "3":
                        return 20m;

                    default:
                        throw new Exception($"Codigo IVA Adicional {m049} desconocido");
                }
            }
        }

        /// <summary>
        /// Returns null when m054 is null or empty, 30 for "1" and 35 for "2", with the int locals
        /// converting implicitly to decimal. Any other code throws. Callers must treat null as "no
        /// value", which is not the same as zero.
        /// </summary>
        public decimal? PorcentajeMaximoArancel
        {
            get
            {
                int cuatroPuntosQuintos = 30, cinco2 = 35;
                switch (this.m054)
                {
                    case null:
                    case "":
                        return null;

                    case "1":
                        return cuatroPuntosQuintos;

                    case "2":
                        return cinco2;

                    default:
                        throw new Exception($"Codigo Maximo arancel {m054} desconocido");
                }
            }
        }

        /// <summary>
        /// "" or "0" give 0, "1" gives 10.5, and "2" and "3" both give 21 (the int literal converts
        /// to 21m). A null m049 has no case, so it reaches default and throws.
        /// </summary>
        public decimal PorcentajeIVA
        {
            get
            {
                switch (this.m049)
                {
                    case "":
                        return decimal.Zero;

                    case "0":
                        return decimal.Zero;

                    case "1":
                        return 10.5m;

                    case "2":
                        return 21;

                    case "3":
                        return 21;

                    default:
                        throw new Exception($"Codigo IVA {m049} desconocido");
                }
            }
        }

        /// <summary>
        /// Null or empty m027 maps to Ninguno, "1" to Vehiculos and "2" to Autopartes; any other
        /// code throws.
        /// </summary>
        public RegimenAutomotriz RegimenAutomotriz
        {
            get
            {
                switch (m027)
                {
                    case null:
                    case "":
                        return RegimenAutomotriz.Ninguno;

                    case "1":
                        return RegimenAutomotriz.Vehiculos;

                    case "2":
                        return RegimenAutomotriz.Autopartes;

                    default:
                        throw new Exception($"Codigo Regimen automotriz {m027} desconocido");
                }
            }
        }

        /// <summary>
        /// Null or empty m081 maps to Ninguno, and "1" to "4" map to the four tope values in the
        /// order listed. Any other code throws with the code in its message.
        /// </summary>
        public TopeDerechoExpo TopeDerechoExpo
        {
            get
            {
                switch (m081)
                {
                    case null:
                    case "":
                        return TopeDerechoExpo.Ninguno;

                    case "1":
                        return TopeDerechoExpo.Tope3Pesos;

                    case "2":
                        return TopeDerechoExpo.Tope4Pesos;

                    case "3":
                        return TopeDerechoExpo.Tope3PesosAdicional12;

                    case "4":
                        return TopeDerechoExpo.Tope4PesosAdicional12;

                    default:
                        throw new Exception($"Codigo tope derecho expo {m081} desconocido");
                }
            }
        }
    }
}
