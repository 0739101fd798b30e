namespace GarneRen.WebUtils.Entidades.Parametros {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    /// <summary>
    /// Holds the top-level tabs of a tab tree and derives tree IDs, depth and per-level lists from
    /// the nested TabsHijos collections.
    /// </summary>
    public class ParametrosVistaParcialArbolTabs {
        public List<WebUtilsTab> Tabs { get; set; }
        public ParametrosVistaParcialArbolTabs() {
            // Starts empty so the tree methods can iterate without a null check on the root list.
            this.Tabs = new List<WebUtilsTab>();
        }

        /// <summary>
        /// Numbers root tabs from 1 and then their descendants, so IDs depend on list order. With
        /// two roots each holding two children, the IDs are "1", "1-1", "1-2", "2", "2-1", "2-2".
        /// </summary>
        public void CalcularIDs() {
            int contador = 1;
            foreach (var Tab in Tabs) {
                Tab.ID_Arbol = contador.ToString();
                // Children are passed level 2 because the roots form level 1.
                CalcularIDsHijos(Tab.TabsHijos, contador.ToString(), 2);
                contador += 1;
            }
        }

        /// <summary>
        /// Each child ID is its parent's ID plus "-" and the child's 1-based position. The third
        /// child of "2-1" gets "2-1-3". Nivel is carried down but does not affect the IDs.
        /// </summary>
        public void CalcularIDsHijos(List<WebUtilsTab> Tabs, string IdAcumulado,int Nivel) {
            int contador = 1;
            foreach (var Tab in Tabs) {
                Tab.ID_Arbol = IdAcumulado + "-" + contador.ToString();
                CalcularIDsHijos(Tab.TabsHijos, Tab.ID_Arbol, Nivel + 1);
                contador += 1;
            }
        }

        /// <summary>
        /// Returns the depth of the tree and is never below 1, even when there are no tabs. A root
        /// with a child that has its own child gives 3.
        /// </summary>
        public int CantidadNiveles() {
            int Niveles = 1;
            foreach (var item in Tabs)
            {
                int NivelActual = 1;
                // Roots without children keep depth 1 and skip the recursion.
                if (item.TabsHijos != null && item.TabsHijos.Count() > 0)
                {
                    NivelActual = NivelMaximo(item, 1);
                }
                if (NivelActual > Niveles)
                {
                    Niveles = NivelActual;
                }
            }
            return Niveles;
        }

        /// <summary>
        /// Returns the deepest level reached under TabNivel, given that TabNivel sits at Nivel. A
        /// leaf returns its own Nivel.
        /// </summary>
        public int NivelMaximo(WebUtilsTab TabNivel,int Nivel)
        {
            if (TabNivel.TabsHijos != null && TabNivel.TabsHijos.Count > 0)
            {
                // Starts at 0 because every child returns at least Nivel + 1, so the result is
                // always deeper than the parent.
                int NivelSuperior = 0;
                foreach (var item in TabNivel.TabsHijos)
                {
                    int NivelTemporal = NivelMaximo(item, Nivel + 1);
                    if (NivelTemporal > NivelSuperior)
                    {
                        NivelSuperior = NivelTemporal;
                    }
                }
                return NivelSuperior;
            }
            else
            {
                return Nivel;
            }
        }

        /// <summary>
        /// Level 1 returns the root list itself, not a copy, so changes to the result change Tabs.
        /// Deeper levels return a new list in depth-first order.
        /// </summary>
        public List<WebUtilsTab> ObtenerTabsNivel(int Nivel)
        {
            if (Nivel > 1)
            {
                List<WebUtilsTab> Tabs = new List<WebUtilsTab>();
                foreach (var item in this.Tabs)
                {
                    Tabs.AddRange(ObtenerTabsDeNivel(item, Nivel, 1));
                }
                return Tabs;
            }
            else
            {
                return this.Tabs;
            }
        }

        /// <summary>
        /// Collects the descendants of Tab that lie exactly at Nivel, counting Tab as NivelActual.
        /// </summary>
        public List<WebUtilsTab> ObtenerTabsDeNivel(WebUtilsTab Tab,int Nivel,int NivelActual)
        {
            List<WebUtilsTab> Tabs = new List<WebUtilsTab>();
            if (Nivel == NivelActual)
            {
                Tabs.Add(Tab);
            }
            else
            {
                foreach (var item in Tab.TabsHijos)
                {
                    Tabs.AddRange(ObtenerTabsDeNivel(item, Nivel, NivelActual + 1));
                }
            }
            return Tabs;
        }

        /// <summary>
        /// Flattens the whole tree in pre-order, each tab before its children. Roots "1" and "2"
        /// with children give 1, 1-1, 1-2, 2, 2-1, 2-2.
        /// </summary>
        public List<WebUtilsTab> ObtenerTabsTodosNiveles()
        {
            List<WebUtilsTab> Tabs = new List<WebUtilsTab>();
            foreach (var item in this.Tabs)
            {
                Tabs.Add(item);
                Tabs.AddRange(ObtenerTabsNivelesHijos(item));
            }
            return Tabs;
        }

        private List<WebUtilsTab> ObtenerTabsNivelesHijos(WebUtilsTab Tab) {
            List<WebUtilsTab> Tabs = new List<WebUtilsTab>();
            foreach (var item in Tab.TabsHijos)
            {
                Tabs.Add(item);
                Tabs.AddRange(ObtenerTabsNivelesHijos(item));
            }
            return Tabs;
        }
    }
}
