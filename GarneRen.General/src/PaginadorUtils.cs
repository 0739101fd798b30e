/*
 * Paging arithmetic with one-based pages and groups, built on rounding-up division in double
 * precision. Page counts come from record totals, group counts come from page counts, a page is
 * mapped to its group, and a group is expanded into its page numbers. The results chain together:
 * CantidadPaginas feeds the three-argument CantidadGruposPaginas, and
 * ObtenerGrupoPaginaCorrespondiente gives the GrupoPaginas that ObtenerPaginasGrupo expects.
 */
namespace GarneRen.General
{
    #region Referencias

    using System;
    using System.Collections.Generic;

    #endregion Referencias

    /// <summary>
    /// Métodos relaciodados con el paginador
    /// </summary>
    public static class PaginadorUtils
    {
        #region Métodos públicos

        /// <summary>
        /// Este método sirve para calcular la cantidad de páginas
        /// partiendo de la cantidad de registros
        /// y la cantidad de resultados por página.
        /// </summary>
        /// <param name="CantidadRegistros">La cantidad total de registros</param>
        /// <param name="TamañoPagina">La cantidad de registros por página</param>
        /// <returns>La cantidad de páginas</returns>
        public static int CantidadPaginas(int CantidadRegistros, int TamañoPagina)
        {
            // Calculo la cantidad de páginas
            double resultado = (double)CantidadRegistros / (double)TamañoPagina;

            // Retorno el valor en formato entero redondeado hacia arriba
            return (int)Math.Ceiling(resultado);
        }

        /// <summary>
        /// Este método sirve para calcular la cantidad de grupos de páginas
        /// partiendo de la cantidad de registros, la cantidad de registros
        /// por página y la cantidad de páginas por grupo de páginas.
        /// </summary>
        /// <param name="CantidadRegistros">La cantidad total de registros</param>
        /// <param name="TamañoPagina">La cantidad de registros por página</param>
        /// <param name="TamañoGrupoPaginas">La cantidad de páginas por grupo</param>
        /// <returns>La cantidad del grupo de páginas</returns>
        public static int CantidadGruposPaginas(int CantidadRegistros, int TamañoPagina, int TamañoGrupoPaginas)
        {
            // Calculo la cantidad de páginas
            int cantidadPaginas = CantidadPaginas(CantidadRegistros, TamañoPagina);

            // Calculo la cantidad de grupos de páginas
            double resultado = (double)cantidadPaginas / (double)TamañoGrupoPaginas;
            // Rounding up means a partial group still counts. For example, 95 records at 10 per
            // page give 10 pages, and groups of 3 then give ceil(10 / 3) = 4 groups; zero records
            // give 0 pages and 0 groups.
            return (int)Math.Ceiling(resultado);
        }

        /// <summary>
        /// Este método sirve para calcular la cantidad de grupos de páginas
        /// partiendo de la cantidad de páginas
        /// y la cantidad de páginas por grupo.
        /// </summary>
        /// <param name="CantidadPaginas">La cantidad total de páginas</param>
        /// <param name="TamañoGrupoPaginas">La cantidad de páginas por grupo</param>
        /// <returns>La cantidad de grupos de páginas</returns>
        public static int CantidadGruposPaginas(int CantidadPaginas, int TamañoGrupoPaginas)
        {
            // Calculo la cantidad de grupos de páginas
            double resultado = (double)CantidadPaginas / (double)TamañoGrupoPaginas;
            // Same rounding as above, but starting from a page count that is already known: 10
            // pages in groups of 4 give 3 groups.
            return (int)Math.Ceiling(resultado);
        }

        /// <summary>
        /// Este método permite saber cuál es el grupo de páginas del resultado
        /// partiendo de la página actual y la cantidad de páginas por grupo.
        /// </summary>
        /// <param name="Pagina">La página actual</param>
        /// <param name="TamañoGrupoPaginas">La cantidad de páginas por grupo</param>
        /// <returns>El grupo de páginas que le corresponde a esa página</returns>
        public static int ObtenerGrupoPaginaCorrespondiente(int Pagina, int TamañoGrupoPaginas)
        {
            // Calculo la cantidad de grupos de páginas
            double resultado = (double)Pagina / (double)TamañoGrupoPaginas;
            // Pages are one-based. With groups of 5, page 7 gives ceil(1.4) = 2, page 5 gives
            // exactly 1, and page 0 gives 0, which matches no group.
            return (int)Math.Ceiling(resultado);
        }

        /// <summary>
        /// Este método se utiliza para obtener la lista de las páginas de un grupo
        /// en particular.
        /// </summary>
        /// <param name="GrupoPaginas">El grupo al que corresponderá la paginación resultante</param>
        /// <param name="CantidadPaginas">La cantidad de páginas total del grupo</param>
        /// <param name="TamañoGrupoPaginas">La cantidad de páginas por grupo</param>
        /// <returns></returns>
        public static List<int> ObtenerPaginasGrupo(int GrupoPaginas, int CantidadPaginas, int TamañoGrupoPaginas)
        {
            // The first page of the group is TamañoGrupoPaginas × (GrupoPaginas − 1) + 1, and
            // candidates past CantidadPaginas are dropped. For example, group 2 of size 5 with 7
            // total pages starts at 6, tries pages 6 to 10 and keeps 6 and 7. A group beyond the
            // last page, or a size of zero or less, gives an empty list.
            List<int> respuesta = new List<int>();

            // Inicio de la página del grupo
            int PaginaInicio = (TamañoGrupoPaginas * (GrupoPaginas - 1)) + 1;

            // Cálculo de cada una de las páginas del grupo
            for (int i = 0; i < TamañoGrupoPaginas; i++)
            {
                // Página actual
                int PaginaActual = PaginaInicio + i;

                // Si la página actual no se pasa de la cantidad de páginas total
                if (PaginaActual <= CantidadPaginas)
                {
                    // Guardo la página
                    respuesta.Add(PaginaActual);
                }
            }

            // Retorno el resultado
            return respuesta;
        }

        #endregion Métodos públicos
    }
}
