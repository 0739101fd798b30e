/*
 * Turns a PlantillaCalculoImportador into budget lines. For each template concept it picks a base
 * amount: FOB, CIF (fob + flete + seguro) or the given taxable base. It finds the range containing
 * that base, charges the range's percentage with its minimum amount as a floor, and emits a
 * calculated ConceptoPresupuesto in the mapped currency. Output order follows plantilla.Conceptos,
 * and concepts that come to zero are left out.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Privenex.Zaltano4.DA
{
    public static class CalculoAutomatico
    {
        public static List<ConceptoPresupuesto> CalcularConceptosPresupuesto(decimal fob, decimal flete, decimal seguro, decimal baseImponible, PlantillaCalculoImportador plantilla)
        {
            var cif = fob + flete + seguro;
            var list = new List<ConceptoPresupuesto>();
            foreach (var concepto in plantilla.Conceptos)
            {
                decimal monto1, monto2;
                // An unknown base throws at once and aborts the whole list, even for a concept
                // whose ranges would match nothing.
                switch (concepto.Base)
                {
                    case BaseConceptoPlantillaCalculoImportador.FOB:
                        monto1 = fob;
                        break;
                    case BaseConceptoPlantillaCalculoImportador.CIF:
                        monto1 = cif;
                        break;
                    case BaseConceptoPlantillaCalculoImportador.BaseImponible:
                        monto1 = baseImponible;
                        break;
                    default:
                        throw new Exception("Plantilla calculo importador no tiene una base valida");
                }

                monto2 = 0;
                // Ranges are half-open (Minimo <= base < Maximo) and the first match wins, so
                // overlapping ranges resolve to the earlier one. Example: fob 1000, flete 100 and
                // seguro 10 give CIF 1110; a 0 to 5000 range at 2% with minimum 50 yields max(50,
                // 22.2) = 50. If no range matches, the amount stays 0.
                foreach (var rango in concepto.Rangos)
                {
                    if (monto1 >= rango.Minimo && monto1 < rango.Maximo)
                    {
                        var porcentaje = monto1 * rango.Porcentaje / 100;
                        monto2 = Math.Max(rango.MontoMinimo, porcentaje);
                        break;
                    }
                }

                // Zero results are dropped here, so the currency switch below only throws for
                // concepts that produced an amount.
                if (monto2 > 0)
                {
                    MonedaConceptoPresupuesto moneda;
                    switch (concepto.Moneda)
                    {
                        case MonedaConceptoPlantillaCalculoImportador.Peso:
                            moneda = MonedaConceptoPresupuesto.Peso;
                            break;

                        case MonedaConceptoPlantillaCalculoImportador.DolarA:
                            moneda = MonedaConceptoPresupuesto.DolarA;
                            break;

                        case MonedaConceptoPlantillaCalculoImportador.DolarB:
                            moneda = MonedaConceptoPresupuesto.DolarB;
                            break;

                        default:
                            throw new Exception("Moneda concepto plantilla calculo importador desconocido");
                    }

                    // Porcentaje takes the concept's PorcentajeGravado, not the range percentage
                    // used above.
                    var concepto2 = new ConceptoPresupuesto
                    {
                        Nombre = concepto.Nombre,
                        Monto = monto2,
                        Calculado = true,
                        Porcentaje = concepto.PorcentajeGravado,
                        Moneda = moneda
                    };
                    list.Add(concepto2);
                }
            }
            return list;
        }
    }
}
