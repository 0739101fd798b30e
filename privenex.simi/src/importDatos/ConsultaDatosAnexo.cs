using privenex.simi.DAL;
using privenex.simi.entidades;
using System.Collections.Generic;
using System.Linq;

namespace privenex.simi.importDatos
{
    /// <summary>
    /// The anexo label is set once through the constructor and copied into DatosWebService.Anexo by
    /// each subclass. Consultar expects the list to hold only the articles of one group.
    /// </summary>
    public abstract class ConsultaDatosAnexo
    {
        protected string anexo;

        /// <summary>
        /// formatoDescripcion is passed unchanged to AccesoDatos.GetDescripcion by every strategy
        /// that builds a description.
        /// </summary>
        public abstract DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion);

        protected ConsultaDatosAnexo(string anexo)
        {
            this.anexo = anexo;
        }
    }

    /// <summary>
    /// Returns a result with only Anexo set and makes no AccesoDatos call.
    /// </summary>
    class SinConsultaDatos: ConsultaDatosAnexo
    {
        public SinConsultaDatos(string anexo) : base(anexo) { }

        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService { Anexo = anexo };
        }
    }

    class ConsultaDatosAnexoEstrategia1 : ConsultaDatosAnexo
    {
        public ConsultaDatosAnexoEstrategia1(string anexo): base(anexo) { }

        /// <summary>
        /// Puts the description in Descripcion. For "VI" the label stays "VI", because the factory
        /// passes the original anexo.
        /// </summary>
        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService
            {
                Anexo = anexo,
                Descripcion = AccesoDatos.GetDescripcion(articulos, formatoDescripcion)
            };
        }
    }

    class ConsultaDatosAnexoEstrategia2: ConsultaDatosAnexo
    {
        public ConsultaDatosAnexoEstrategia2(string anexo): base(anexo) { }

        /// <summary>
        /// Same description call as strategy 1, but the result goes into Descrip_merca, so
        /// consumers of anexos VIII, IX, XI and XII must read that property instead of Descripcion.
        /// </summary>
        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService
            {
                Anexo = this.anexo,
                Descrip_merca = AccesoDatos.GetDescripcion(articulos, formatoDescripcion)
            };
        }
    }

    class ConsultaDatosAnexoEstrategia3 : ConsultaDatosAnexo
    {
        public ConsultaDatosAnexoEstrategia3(string anexo) : base(anexo) { }

        /// <summary>
        /// Makes two data calls on the same article list: one for Descripcion and one for
        /// Codigo_vin.
        /// </summary>
        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService
            {
                Anexo = anexo,
                Descripcion = AccesoDatos.GetDescripcion(articulos, formatoDescripcion),
                Codigo_vin = AccesoDatos.BuscarCodigoVin(articulos)
            };
        }
    }

    class ConsultaDatosAnexoEstrategia4: ConsultaDatosAnexo
    {
        public ConsultaDatosAnexoEstrategia4(string anexo) : base(anexo) { }

        /// <summary>
        /// Used for anexo X. Fills Descrip_merca and adds Chas from a separate
        /// AccesoDatos.BuscarChas call.
        /// </summary>
        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService
            {
                Anexo = anexo,
                Descrip_merca = AccesoDatos.GetDescripcion(articulos, formatoDescripcion),
                Chas = AccesoDatos.BuscarChas(articulos)
            };
        }
    }

    class ConsultaDatosAnexoEstrategia5 : ConsultaDatosAnexo
    {
        public ConsultaDatosAnexoEstrategia5(string anexo) : base(anexo) { }

        /// <summary>
        /// The description goes into Denominacion_tecnicaycomercial, which is the only field set
        /// besides Anexo.
        /// </summary>
        public override DatosWebService Consultar(IList<ArticuloConAnexo> articulos, int formatoDescripcion)
        {
            return new DatosWebService
            {
                Anexo = anexo,
                Denominacion_tecnicaycomercial = AccesoDatos.GetDescripcion(articulos, formatoDescripcion)
            };
        }
    }

    public static class ConsultaDatosAnexoFactory
    {
        /// <summary>
        /// The switch matches exact, case-sensitive strings. "x", "X " and "I" all reach the
        /// default branch, which is why Importar passes the literal "II" for its merged I/II group.
        /// </summary>
        public static ConsultaDatosAnexo GetConsultaDatosAnexo(string anexo)
        {
            switch (anexo)
            {
                case "II":
                case "VI": // Se lo trata como el II
                    return new ConsultaDatosAnexoEstrategia1(anexo);
                case "VIII":
                case "IX":
                case "XI":
                case "XII":
                    return new ConsultaDatosAnexoEstrategia2(anexo);
                case "X":
                    return new ConsultaDatosAnexoEstrategia4(anexo);
                case "III":
                case "IV":
                case "V":
                case "VII":
                case "XIII":
                case "XIV":
                    return new ConsultaDatosAnexoEstrategia5(anexo);
                default:
                    // The generic Exception is not caught in Importar, so one unknown anexo makes
                    // Importar throw and return no list.
                    throw new System.Exception("Anexo " + anexo + " es inválido");
            }
        }
    }

    public static class ImportadorDatosAnexos
    {
        /// <summary>
        /// Worked example: articles with anexo "I", "II", "X", "X", "XV" and null give two entries.
        /// The first is "I" and "II" through strategy 1, labelled "II". The second is "X" through
        /// strategy 4, with both "X" articles. "XV" and null are dropped.
        /// </summary>
        public static List<DatosWebService> Importar(string despacho, int formatoDescripcion)
        {
            List<DatosWebService> respuesta = new List<DatosWebService>();
            List<ArticuloConAnexo> articulos = AccesoDatos.SelectArticulosConSydelia(despacho);

            // Primero tratamos el anexo I y el II como un caso especial
            List<ArticuloConAnexo> anexoII = articulos.Where(a => a.anexo == "I" || a.anexo == "II").ToList();
            if (anexoII.Count > 0)
            {
                DatosWebService datosWebService = ConsultaDatosAnexoFactory.GetConsultaDatosAnexo("II").Consultar(anexoII, formatoDescripcion);
                respuesta.Add(datosWebService);
            }

            // Tratamos la lista restante
            List<string> anexos = articulos.Where(a => !string.IsNullOrWhiteSpace(a.anexo) && 
                                                       a.anexo != "I" && a.anexo != "II" &&
                                                       a.anexo != "XV" && a.anexo != "XVI" && a.anexo != "XVII")
                                            .Select(a => a.anexo).Distinct().ToList();
            // Each distinct anexo gets its own strategy instance and a fresh pass over articles to
            // collect its members. XV, XVI, XVII and blank values never reach the factory, so they
            // add no entry.
            foreach (string anexo in anexos)
            {
                DatosWebService datosWebService = ConsultaDatosAnexoFactory.GetConsultaDatosAnexo(anexo)
                    .Consultar(articulos.Where(a=>a.anexo == anexo).ToList(), formatoDescripcion);
                respuesta.Add(datosWebService);
            }

            return respuesta;
        }
    }
}
