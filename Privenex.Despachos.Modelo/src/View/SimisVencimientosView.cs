/*
 * Holds one declaration row with dated blocks under sixteen BI codes, and works out from them
 * whether the declaration is still blocked and how many days are left before it expires.
 * ObtenerBloqueos reads each code's start, end and text intervention fields and builds a fresh
 * list of block items. EstaBloqueada and CantidadDiasVencimiento each store that list in Bloqueos
 * on first use and then work from it. A lifted block expires 90 days after its end date. When no
 * block has an expiry, the count falls back to 180 days after FechaOficializacion. Remaining days
 * for blocks are measured against DateTime.Now at the moment the list is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Modelo.View
{
    /// <summary>
    /// View row for one declaration and its customs blocks. Each block code has a start date, an
    /// end date and a text intervention date; ObtenerBloqueos turns the filled ones into
    /// VencimientoSimiBloqueoView items.
    /// </summary>
    public class SimisVencimientosView
    {
        /// <summary>
        /// None of the methods below read NroDespacho or the importer and agent fields; they only
        /// travel with the row.
        /// </summary>
        public string NroDespacho { get; set; }
        /// <summary>
        /// Read only in the fallback of CantidadDiasVencimiento, so it may stay null as long as
        /// some listed block has an end date and thus an expiry.
        /// </summary>
        public DateTime? FechaOficializacion { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
        public string CuitDespachante { get; set; }
        public string DescripcionDespachante { get; set; }
        /// <summary>
        /// A block is listed only when its start date has a value; the end and intervention fields
        /// of a code are read only then.
        /// </summary>
        public DateTime? FechaInicioBloqueoBI05 { get; set; }
        /// <summary>
        /// Each start field pairs with the end and intervention fields of the same suffix;
        /// ObtenerBloqueos links them only through the names written in that code's own section.
        /// </summary>
        public DateTime? FechaInicioBloqueoBI11 { get; set; }
        public DateTime? FechaInicioBloqueoBI15 { get; set; }
        public DateTime? FechaInicioBloqueoBI17 { get; set; }
        public DateTime? FechaInicioBloqueoBI18 { get; set; }
        public DateTime? FechaInicioBloqueoBI20 { get; set; }
        public DateTime? FechaInicioBloqueoBI30 { get; set; }
        public DateTime? FechaInicioBloqueoBI31 { get; set; }
        public DateTime? FechaInicioBloqueoBI32 { get; set; }
        public DateTime? FechaInicioBloqueoBI33 { get; set; }
        public DateTime? FechaInicioBloqueoBI34 { get; set; }
        public DateTime? FechaInicioBloqueoBI38 { get; set; }
        public DateTime? FechaInicioBloqueoBI39 { get; set; }
        public DateTime? FechaInicioBloqueoBI41 { get; set; }
        public DateTime? FechaInicioBloqueoBI48 { get; set; }
        public DateTime? FechaInicioBloqueoBI55 { get; set; }

        /// <summary>
        /// An end date marks the block as lifted; while it is null the block counts as active in
        /// EstaBloqueada and has no expiry.
        /// </summary>
        public DateTime? FechaFinBloqueoBI05 { get; set; }
        /// <summary>
        /// The end date is also the base of the expiry: FechaVencimiento is this value plus 90 days
        /// with its time of day kept, so an end at 15:00 gives an expiry at 15:00.
        /// </summary>
        public DateTime? FechaFinBloqueoBI11 { get; set; }
        public DateTime? FechaFinBloqueoBI15 { get; set; }
        public DateTime? FechaFinBloqueoBI17 { get; set; }
        public DateTime? FechaFinBloqueoBI18 { get; set; }
        public DateTime? FechaFinBloqueoBI20 { get; set; }
        public DateTime? FechaFinBloqueoBI30 { get; set; }
        public DateTime? FechaFinBloqueoBI31 { get; set; }
        public DateTime? FechaFinBloqueoBI32 { get; set; }
        public DateTime? FechaFinBloqueoBI33 { get; set; }
        public DateTime? FechaFinBloqueoBI34 { get; set; }
        public DateTime? FechaFinBloqueoBI38 { get; set; }
        public DateTime? FechaFinBloqueoBI39 { get; set; }
        public DateTime? FechaFinBloqueoBI41 { get; set; }
        public DateTime? FechaFinBloqueoBI48 { get; set; }
        public DateTime? FechaFinBloqueoBI55 { get; set; }

        /// <summary>
        /// Text dates split on '/' as day/month/year. B793 and BBDD have no start or end pair and
        /// are never read by ObtenerBloqueos.
        /// </summary>
        public string FechaIntervBloqueoB793 { get; set; }
        /// <summary>
        /// Blank or whitespace-only text counts as empty; otherwise the text is split as it stands,
        /// not trimmed, so any spaces inside it reach int.Parse.
        /// </summary>
        public string FechaIntervBloqueoBBDD { get; set; }
        public string FechaIntervBloqueoBI05 { get; set; }
        public string FechaIntervBloqueoBI11 { get; set; }
        public string FechaIntervBloqueoBI15 { get; set; }
        public string FechaIntervBloqueoBI17 { get; set; }
        public string FechaIntervBloqueoBI18 { get; set; }
        public string FechaIntervBloqueoBI20 { get; set; }
        public string FechaIntervBloqueoBI30 { get; set; }
        public string FechaIntervBloqueoBI31 { get; set; }
        public string FechaIntervBloqueoBI32 { get; set; }
        public string FechaIntervBloqueoBI33 { get; set; }
        public string FechaIntervBloqueoBI34 { get; set; }
        public string FechaIntervBloqueoBI38 { get; set; }
        public string FechaIntervBloqueoBI39 { get; set; }
        public string FechaIntervBloqueoBI41 { get; set; }
        public string FechaIntervBloqueoBI48 { get; set; }
        public string FechaIntervBloqueoBI55 { get; set; }

       
        /// <summary>
        /// Filled lazily from the date fields on first use; once set, later changes to the date
        /// fields are not reflected unless this is set back to null.
        /// </summary>
        public List<VencimientoSimiBloqueoView> Bloqueos { get; set; }

        /// <summary>
        /// Cache for CantidadDiasVencimiento, so the days are worked out against DateTime.Now only
        /// on the first call.
        /// </summary>
        int? CantDiasVencimiento { get; set; }

        /// <summary>
        /// Returns the fewest remaining days among blocks that have an expiry date, falling back to
        /// 180 days after FechaOficializacion. The result is cached, so later calls return the same
        /// count even as days pass.
        /// </summary>
        public int CantidadDiasVencimiento()
        {
            // The cache is filled once per instance; nothing here clears it.
            if (!CantDiasVencimiento.HasValue)
            {
                // The list is built on demand and kept, so EstaBloqueada and this method share the
                // same items.
                if (Bloqueos == null) Bloqueos = ObtenerBloqueos();

                // Null means no expiry seen yet; it stays null when every listed block is still
                // open.
                int? diasmenor = null;
                // An empty list skips the loop and goes straight to the fallback below.
                if (Bloqueos.Count> 0)
                {                    
                    // Walks the blocks in list order, BI05 first, and on equal counts the strict
                    // less-than keeps the earlier value. For example BI05 with 30 days left, an
                    // open BI11 and BI20 with 12 days left give 12.
                    foreach (var B in Bloqueos)
                    {
                        // Blocks still open have no expiry date and are skipped, so they never
                        // lower the minimum.
                        if (B.FechaVencimiento.HasValue)
                        {
                            // Takes the first expiry seen, then any smaller one; the result may be
                            // negative when a block expired in the past.
                            if ((diasmenor.HasValue && B.CantidadDiasRestantes < diasmenor) || !diasmenor.HasValue)
                            {
                                // The value stored is the block's own count from when the list was
                                // built, not a fresh difference against the current time.
                                diasmenor = B.CantidadDiasRestantes;
                            }
                        }                        
                    }
                }
                // Reached when there are no blocks or none has been lifted. FechaOficializacion
                // must have a value here, or .Value throws InvalidOperationException.
                if (!diasmenor.HasValue )
                {
                    // Casting to int truncates toward zero: 10.7 days left gives 10, and -0.5 days
                    // gives 0, so a date expired today still reads 0.
                    diasmenor = (int)(FechaOficializacion.Value.AddDays(180) - DateTime.Now).TotalDays;
                }

                // Stored before returning so the next call takes the else branch; replacing
                // Bloqueos or changing the date fields afterwards does not change this value.
                CantDiasVencimiento = diasmenor.Value;
                return diasmenor.Value;
            }
            else
            {
                // Comes back unchanged even after Bloqueos is reset to null, because this branch
                // never looks at the list.
                return CantDiasVencimiento.Value;
            }

            
        }

     

        /// <summary>
        /// True when at least one listed block has no end date. No blocks, or all blocks lifted,
        /// gives false.
        /// </summary>
        public bool EstaBloqueada()
        {
            // Shares the list with CantidadDiasVencimiento: whichever runs first builds and keeps
            // it, and a list assigned to Bloqueos from outside is used as given.
            if (Bloqueos == null) Bloqueos = ObtenerBloqueos();
            if (Bloqueos.Count > 0)
            {
                // A block is open when it has no end date, whatever its intervention date; one
                // open block among several lifted ones is enough for true.
                if (Bloqueos.Any(B => !B.FechaFinBloqueo.HasValue))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one item per block code whose start date is set, in fixed code order. Each block
        /// is handled the same way; a new code needs its three properties and another copy of this
        /// section.
        /// </summary>
        public List<VencimientoSimiBloqueoView> ObtenerBloqueos()
        {
            // This local hides the Bloqueos property; the method returns a new list and does not
            // assign it.
            var Bloqueos = new List<VencimientoSimiBloqueoView>();
            
            // Each section runs the same four steps for its own code: copy the start and end
            // dates, try to parse the intervention text, set the expiry when the block is lifted,
            // then add the item.
            if (FechaInicioBloqueoBI05.HasValue)
            {
                // A fresh item per code; its expiry fields stay at their defaults unless the end
                // date is set below.
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI05";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI05;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI05;
                // A malformed intervention date is swallowed and leaves FechaInterv null, so bad
                // text never stops the list from being built.
                try
                {
                    // Trim is used only for this emptiness test; the split below works on the
                    // untrimmed text.
                    if (FechaIntervBloqueoBI05 != null && FechaIntervBloqueoBI05.Trim() != "")
                    {
                        // Parts read as [0] day, [1] month, [2] year. The year part is cut to its
                        // first four characters, so a time part after it, as in "2023 10:30", is
                        // dropped.
                        var fecha = FechaIntervBloqueoBI05.Split('/');
                        // Because the untrimmed text is cut, a space before the year shifts the
                        // cut: '05/03/ 2023' keeps ' 202', which int.Parse accepts, so the date
                        // lands in the year 202.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0,4)), int.Parse(fecha[1]), 
                            int.Parse(fecha[0]));
                    }

                }catch(Exception Ex) { }

                // Expiry is set only for lifted blocks: 90 days after the end date. For example an
                // end date of 1 March gives an expiry of 30 May.
                if (FechaFinBloqueoBI05.HasValue)
                {
                    // The expiry is measured from the end date only, not from the start or
                    // intervention date.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI05.Value.AddDays(90);
                    // Whole days from now to the expiry, truncated; an expiry 89.6 days away gives
                    // 89.
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                // The item is added whether or not the intervention text parsed, so a bad date
                // never drops a block from the list.
                Bloqueos.Add(bloqueo);
            }
            // Same steps as the BI05 section, using only the BI11 fields; the sections do not read
            // one another, so each item reflects just its own three fields.
            if (FechaInicioBloqueoBI11.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI11";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI11;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI11;
                try
                {
                    if (FechaIntervBloqueoBI11 != null && FechaIntervBloqueoBI11.Trim() != "")
                    {
                        // Text with fewer than three parts, such as '05/03', makes fecha[2] throw
                        // IndexOutOfRangeException inside the try, so the item gets no
                        // intervention date.
                        var fecha = FechaIntervBloqueoBI11.Split('/');
                        // A year part shorter than four characters, as in '05/03/23', makes
                        // Substring throw, so two-digit years give no date at all.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI11.HasValue)
                {
                    // An expiry already past gives a negative count: an end date 100 days ago
                    // gives an expiry 10 days ago and a count of -10.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI11.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI15.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI15";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI15;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI15;
                try
                {
                    if (FechaIntervBloqueoBI15 != null && FechaIntervBloqueoBI15.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI15.Split('/');
                        // Parts that parse but make no calendar date, such as '31/02/2023', make
                        // the DateTime constructor throw, and the catch leaves the date unset.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI15.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI15.Value.AddDays(90);
                    // The count is taken against DateTime.Now at the moment the list is built, so
                    // lists built on different days give different counts for the same block.
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI17.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI17";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI17;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI17;
                try
                {
                    if (FechaIntervBloqueoBI17 != null && FechaIntervBloqueoBI17.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI17.Split('/');
                        // Parts after the third are ignored: '05/03/2023/x' still gives 5 March
                        // 2023.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI17.HasValue)
                {
                    // Any time of day on the end date carries into the expiry, so the whole-day
                    // count depends on the hour: an expiry at 08:00 tomorrow, read at 09:00 today,
                    // is 23 hours away and gives 0.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI17.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                // Items go in the fixed order of these sections, which is also the order
                // CantidadDiasVencimiento walks when it looks for the smallest count.
                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI18.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI18";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI18;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI18;
                try
                {
                    // int.Parse allows spaces around a number, so '05 / 03 /2023' still gives 5
                    // March 2023.
                    if (FechaIntervBloqueoBI18 != null && FechaIntervBloqueoBI18.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI18.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI18.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI18.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            
            // An end or intervention value for a code whose start date is null is never read,
            // because the whole section hangs on the start field.
            if (FechaInicioBloqueoBI20.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI20";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI20;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI20;
                try
                {
                    if (FechaIntervBloqueoBI20 != null && FechaIntervBloqueoBI20.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI20.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                // The 90-day span here is separate from the 180-day fallback in
                // CantidadDiasVencimiento, which counts from FechaOficializacion instead.
                if (FechaFinBloqueoBI20.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI20.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            // A block with a start date but no end and no intervention text still yields an item,
            // with the code and start date set and no expiry.
            if (FechaInicioBloqueoBI30.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI30";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI30;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI30;
                try
                {
                    if (FechaIntervBloqueoBI30 != null && FechaIntervBloqueoBI30.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI30.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI30.HasValue)
                {
                    // AddDays throws ArgumentOutOfRangeException when the result would pass
                    // DateTime.MaxValue; that throw is outside the try above and leaves
                    // ObtenerBloqueos.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI30.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }          
            if (FechaInicioBloqueoBI31.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI31";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI31;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI31;
                try
                {
                    if (FechaIntervBloqueoBI31 != null && FechaIntervBloqueoBI31.Trim() != "")
                    {
                        // Only '/' splits the text; '05-03-2023' stays one part, fecha[2] throws,
                        // and the item has no intervention date.
                        var fecha = FechaIntervBloqueoBI31.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI31.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI31.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                // Each item is a new object holding copies of these nullable dates and strings, so
                // changing an item's properties leaves this row's fields as they were.
                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI32.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI32";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI32;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI32;
                try
                {
                    if (FechaIntervBloqueoBI32 != null && FechaIntervBloqueoBI32.Trim() != "")
                    {
                        // The order of parts is fixed, so '03/05/2023' gives 3 May, never 5 March.
                        var fecha = FechaIntervBloqueoBI32.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI32.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI32.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
         
            // As in every section, the catch covers only the parse; the expiry step below runs
            // whether or not it failed.
            if (FechaInicioBloqueoBI33.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI33";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI33;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI33;
                try
                {
                    if (FechaIntervBloqueoBI33 != null && FechaIntervBloqueoBI33.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI33.Split('/');
                        // A year of '0000' also makes the DateTime constructor throw, since its
                        // years start at 1, so such text leaves no date.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI33.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI33.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI34.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI34";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI34;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI34;
                try
                {
                    if (FechaIntervBloqueoBI34 != null && FechaIntervBloqueoBI34.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI34.Split('/');
                        // The three int.Parse calls run year, month, day, and the first failure
                        // ends the parse; FechaInterv is assigned only after all three succeed and
                        // the constructor accepts them.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI34.HasValue)
                {
                    // For a lifted block the remaining days are the expiry minus now: an end date
                    // 30 days ago leaves about 60 days.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI34.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            
            // The intervention date is only copied to the item; neither the expiry nor
            // EstaBloqueada uses it.
            if (FechaInicioBloqueoBI38.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI38";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI38;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI38;
                try
                {
                    if (FechaIntervBloqueoBI38 != null && FechaIntervBloqueoBI38.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI38.Split('/');
                        // An intervention date that parses is stored at midnight, with no time of
                        // day.
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI38.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI38.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI39.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI39";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI39;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI39;
                try
                {
                    if (FechaIntervBloqueoBI39 != null && FechaIntervBloqueoBI39.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI39.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI39.HasValue)
                {
                    // When several blocks are lifted, only the one with the smallest count here
                    // decides CantidadDiasVencimiento; the others stay visible only in the list.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI39.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            if (FechaInicioBloqueoBI41.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI41";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI41;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI41;
                try
                {
                    if (FechaIntervBloqueoBI41 != null && FechaIntervBloqueoBI41.Trim() != "")
                    {
                        // Text written year first, as in '2023/03/05', fails because '05' is too
                        // short for the four-character cut, so it gives no date.
                        var fecha = FechaIntervBloqueoBI41.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI41.HasValue)
                {
                    // The cast stays within int range, since any DateTime span is under ten
                    // thousand years, about 3.65 million days.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI41.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            // BI48 follows the same path; nothing in the class ranks codes, so the order of
            // sections is the only order the list has.
            if (FechaInicioBloqueoBI48.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI48";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI48;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI48;
                try
                {
                    if (FechaIntervBloqueoBI48 != null && FechaIntervBloqueoBI48.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI48.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI48.HasValue)
                {
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI48.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            // After this last section the list holds at most sixteen items, one per code, in the
            // order written here.
            if (FechaInicioBloqueoBI55.HasValue)
            {
                var bloqueo = new VencimientoSimiBloqueoView();
                bloqueo.Codigo = "BI55";
                bloqueo.FechaInicioBloqueo = FechaInicioBloqueoBI55;
                bloqueo.FechaFinBloqueo = FechaFinBloqueoBI55;
                try
                {
                    if (FechaIntervBloqueoBI55 != null && FechaIntervBloqueoBI55.Trim() != "")
                    {
                        var fecha = FechaIntervBloqueoBI55.Split('/');
                        bloqueo.FechaInterv = new DateTime(int.Parse(fecha[2].Substring(0, 4)), int.Parse(fecha[1]),
                            int.Parse(fecha[0]));
                    }

                }
                catch (Exception Ex) { }

                if (FechaFinBloqueoBI55.HasValue)
                {
                    // With no end date this branch is skipped and the item stays an open block for
                    // EstaBloqueada.
                    bloqueo.FechaVencimiento = FechaFinBloqueoBI55.Value.AddDays(90);
                    bloqueo.CantidadDiasRestantes =
                        (int)(bloqueo.FechaVencimiento.Value - DateTime.Now).TotalDays;
                }

                Bloqueos.Add(bloqueo);
            }
            
            // Returns the new list, empty when no start date is set and never null; only the two
            // methods above keep it in Bloqueos.
            return Bloqueos;
        }

    }
}
