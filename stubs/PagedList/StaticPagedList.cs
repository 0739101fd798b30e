// Stand-in for the PagedList NuGet package (IPagedList<T>, StaticPagedList<T>), which is not served:
// one page of rows already cut by the caller, with the page number, page size and total row count.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<out T> : IEnumerable<T>
    {
        int PageNumber { get; }
        int PageSize { get; }
        int TotalItemCount { get; }
        int PageCount { get; }
    }

    public class StaticPagedList<T> : IPagedList<T>
    {
        private readonly List<T> filas;

        public StaticPagedList(IEnumerable<T> subset, int pageNumber, int pageSize, int totalItemCount)
        {
            filas = subset?.ToList() ?? new List<T>();
            PageNumber = pageNumber;
            PageSize = pageSize;
            TotalItemCount = totalItemCount;
            PageCount = pageSize > 0 ? (int)Math.Ceiling(totalItemCount / (double)pageSize) : 0;
        }

        public int PageNumber { get; }
        public int PageSize { get; }
        public int TotalItemCount { get; }
        public int PageCount { get; }

        public IEnumerator<T> GetEnumerator() => filas.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
