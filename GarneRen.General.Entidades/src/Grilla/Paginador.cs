/*
 * Computes paging state for a grid: the page count from CantidadRegistros and TamañoPagina, groups
 * of page numbers for a pager strip, and whether previous and next buttons show. Each method
 * rederives the page count on every call, so changing any property takes effect at once.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Grilla
{
    public class Paginador
    {
        public Paginador()
        {
            this.CantidadPaginasPorGrupo = 10;
            this.GrupoPaginas = 1;
            this.TamañoPagina = 10;
            this.Pagina = 1;
        }

        public int Pagina { get; set; }
        public int? CantidadRegistros { get; set; }
        public int TamañoPagina { get; set; }
        public string Accion { get; set; }
        public int GrupoPaginas { get; set; }
        public int CantidadPaginasPorGrupo { get; set; }

        public int ObtenerCantidadPaginas()
        {
            if (this.CantidadRegistros.HasValue)
            {
                // 25 records at a page size of 10 gives 2.5, which Math.Ceiling raises to 3 pages.
                double cantidadPaginas = ((double)this.CantidadRegistros.Value / (double)this.TamañoPagina);
                return (int)Math.Ceiling(cantidadPaginas);
            }
            else
            {
                return 0;
            }
        }

        public int ObtenerCantidadGruposPaginas()
        {
            // With 23 pages and 10 pages per group, 2.3 rounds up to 3 groups.
            return (int)Math.Ceiling((decimal)ObtenerCantidadPaginas() / (decimal)this.CantidadPaginasPorGrupo);
        }

        public List<int> ObtenerPaginasGrupo()
        {
            List<int> paginasGrupo = new List<int>();

            // This is the first page of the current group: group 2 with 10 per group starts at 11.
            // The loop stops early once j passes the page count, so group 3 of 23 pages yields
            // only 21 to 23.
            int j = this.CantidadPaginasPorGrupo * (this.GrupoPaginas - 1) + 1;
            for (int i = 1; i <= this.CantidadPaginasPorGrupo; i++)
            {
                if (j <= this.ObtenerCantidadPaginas())
                {
                    paginasGrupo.Add(j);
                    j++;
                }
                else
                {
                    return paginasGrupo;
                }
            }

            return paginasGrupo;
        }

        public bool BotonPaginaAnteriorVisible()
        {
            if (this.Pagina > 1)
            {
                return true;
            }
            return false;
        }

        public bool BotonPaginaSiguienteVisible()
        {
            if (this.Pagina < ObtenerCantidadPaginas())
            {
                return true;
            }
            return false;
        }
    }
}
