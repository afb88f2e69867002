/*
 * Draws the printed representation of an eComprobante33 voucher into a PDF through Pdf_imp and
 * hands back the bytes, reporting failure as a non-empty message string rather than an exception.
 * crea_pdf opens a document on a memory stream and sends payroll vouchers (tipo N) to
 * imp_nomina12. For other types it lays out the emitter, receiver, stamp box, payment data,
 * concept table, totals, QR code, observations, seals and stamp chain itself, then prints the
 * stream into buf. Layout follows a vertical cursor that grows down the page and is passed by ref
 * between helpers; brincapag and brinca_concepto start a new page when the cursor would pass the
 * bottom limit, and prt_tit then redraws the page header. The instance field pag carries the page
 * number through all of these and crea_pdf resets it, so one instance renders one document per
 * call.
 */
using System;
using System.Collections.Generic;
using lib_pdf;
using lib_ef33;
using lib_q;
using lib_r;
using System.IO;
using lib_complemento;
using lib_catEf33;
using lib_pago10;

namespace lib_ef33pdf
{
    /// <summary>
    /// Holds the page counter shared by every page-break helper; crea_pdf sets it back to 1, so
    /// numbering restarts with each document rendered by the same instance.
    /// </summary>
    public class ef33pdf
    {
        /// <summary>
        /// Current page number printed by prt_tit; set to 1 at the start of crea_pdf and
        /// incremented by brinca_concepto and brincapag each time they call pg_pagina.
        /// </summary>
        private int pag = 0;

        /// <summary>
        /// Chooses the heading shown in the stamp box. The voucher type gives the base (EGRESO for
        /// E, traslado for T, pago for P, FACTURA for anything else), then fact overrides it for
        /// the listed kinds; kinds that reach the default label, such as PROD, keep the base.
        /// Example: tipo E with fact NC gives NOTA DE CREDITO, while tipo E with fact SERV gives
        /// EGRESO.
        /// </summary>
        static private string getTitFact(string tipo, string fact)
        {
            string tit = "";
            tit = "FACTURA";
            if (tipo=="E") tit = "EGRESO";
            else if (tipo=="T") tit="CFDI de TRASLADO";
            else if (tipo=="P") tit="CFDI de PAGO";
            // Matching is exact and case-sensitive; ARRENDA2 maps back to FACTURA even when the
            // type chose a different base.
            switch (fact)
            {
                case "HONORARIOS": tit = "RECIBO DE HONORARIOS"; break;
                case "NC": tit = "NOTA DE CREDITO"; break;
                case "NOTACREDITO": tit = "NOTA DE CREDITO"; break;
                case "ARRENDA2": tit = "FACTURA"; break;
                case "ARRENDA": tit = "RECIBO DE ARRENDAMIENTO"; break;
                case "DONAT": tit = "RECIBO DE DONATIVOS"; break;
                case "CFDI": tit = "RECIBO"; break;
                case "PAGO": tit = "RECIBO DE PAGO"; break;
                case "NOTACARGO": tit = "NOTA DE CARGO"; break;
                case "COLEGIATURA":
                case "AUTOS":
                case "OTRO":
                case "PROD":
                case "SERV":
                default: break;
            }
            return tit;
        }

        /// <summary>
        /// Convenience overload: no logo, zero limits (which the full overload turns into 10 and
        /// 2700) and not marked as cancelled.
        /// </summary>
        public string crea_pdf(eComprobante33 c1, out byte[] buf)
        {
            return crea_pdf(c1, out buf, null, "", 0, 0, false, false);
        }
        /// <summary>
        /// Same as the short overload but places the given logo; ext_logo is passed unchanged to
        /// pg_image4.
        /// </summary>
        public string crea_pdf(eComprobante33 c1, out byte[] buf, byte[] logo, string ext_logo)
        {
            return crea_pdf(c1, out buf, logo, ext_logo, 0, 0, false, false);
        }

        /// <summary>
        /// Returns an empty string on success with buf holding the PDF bytes; on failure it returns
        /// a message and buf stays null. y_ini is the first cursor position on each page and y_fin
        /// the limit past which content moves to a new page. c1 is modified along the way: uuid is
        /// normalized, cadena_timbre may be filled in and the receiver name capitalized.
        /// </summary>
        public string crea_pdf(eComprobante33 c1, out byte[] buf, byte[] logo,string ext_logo,int y_ini,int y_fin,
            bool recuadro,bool cancelada)
        {
            // Cleared first so every early return leaves the out parameter null.
            buf = null;
            string tit="";
            string paso = "";
            // Tracks the last layout stage reached; the outer catch puts it in the message so a
            // failure can be located inside the long layout sequence.
            string etapa = "1";
            // Zero means use the default: the cursor starts 10 units down and content breaks once
            // it would pass 2700.
            if (y_ini == 0) y_ini = 10;
            if (y_fin == 0) y_fin = 2700;
            try
            {
                // The PDF is written to this in-memory stream and copied into buf only after
                // pg_print succeeds.
                MemoryStream strea = new MemoryStream();
                Pdf_imp pf = new Pdf_imp();
                try
                {
                    // A negative result from pg_open counts as failure; this inner try keeps open
                    // errors apart from later layout errors.
                    if (pf.pg_open(strea, "PORTRAIT") < 0) return "Error abrir PDF";
                }
                catch (Exception e)
                {
                    return "Error open PDF   error=" + e.ToString();
                }
                // The folio fiscal is upper-cased and trimmed on the caller's object, so the same
                // form appears in the stamp box and in the QR verification data.
                c1.uuid = c1.uuid.ToUpper().Trim();
                // With no stamp chain on the record, one is built by R.gen_cadena_tim11 from the
                // stamp fields and stored back on c1 before it is printed at the end.
                if (c1.cadena_timbre == "")
                {
                    c1.cadena_timbre = R.gen_cadena_tim11(c1.uuid, c1.fecha_timbre, c1.rfcPAC, c1.sello_orig, c1.serie_sat, c1.sello_sat, c1.leyendaTim);
                }
                // Numbering restarts for each document; the page-break helpers increment it.
                pag = 1;
                int x1=0, y6 = 0;
                int shot = 0;
                // Payroll vouchers use a separate layout in imp_nomina12, which ends its own pages
                // and uses its own vertical limits; they skip the whole else branch and go
                // straight to printing.
                if (c1.tipo ==  "N")
                {
                    paso = imp_nomina12(pf, c1, cancelada, logo, ext_logo);
                    if (paso != "") return paso;
                }
                else
                {
                    int rc;
                    // The logo is placed in a fixed area at the upper right before the header; a
                    // negative code from pg_image4 aborts with that code in the message.
                    if (logo != null && logo.Length > 0)
                    {
                        rc = pf.pg_image4(logo, 720, 20, 1200, 300, ext_logo);
                        if (rc < 0) return "Error " + rc.ToString();
                    }
                    // prt_tit prints the page number and footer and returns the cursor 30 units
                    // below y_ini.
                    y6 = prt_tit(pf, y_ini, y_fin);

                    // y7 marks the top of the emitter box, 27 units above the first text line; the
                    // box itself is drawn only after its contents, once the final height is known.
                    int y7 = y6 - 27;
                    x1 = pf.pg_font("Arial", 9, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Emisor:", 100, y6);
                    y6 += 40;
                    x1 = pf.pg_font("Arial", 8, "NEGRO", "", "B");
                    x1 = pf.pg_text("RFC: " + c1.emisor_rfc, 100, y6);
                    y6 += 40;
                    x1 = pf.pg_font("Arial", 8, "NEGRO", "", "N");
                    if (c1.emisor_nombre != "")
                    {
                        // Only the first character is upper-cased, the rest keeps its case. The
                        // result of pg_text_c is multiplied by the line step, so it acts as the
                        // wrapped line count: a name on 2 lines moves the cursor 80.
                        paso = char.ToUpper(c1.emisor_nombre[0]) + c1.emisor_nombre.Substring(1);
                        x1 = pf.pg_text_c(paso, 100, y6, 680);
                        y6 += 40 * x1;
                    }
                    x1 = pf.pg_text_c("Regimen Fiscal: " + catEf33.RegimenFiscalDesc(c1.emisor_regimen), 100, y6, 690);
                    // The regime description advances 25 per line, then the box is drawn from y7
                    // down to the current cursor with border width 3.
                    y6 += x1 * 25;
                    x1 = pf.pg_box2(60, y7, 700, y6, 3, "BLACK");
                    y6 += 6;
                    etapa = "3";

                    // A 100-unit gap separates the emitter and receiver boxes; y7 again marks the
                    // top of the next box, 25 units above its first text.
                    y6 += 100;
                    y7 = y6 - 25;

                    y6 += 5;
                    x1 = pf.pg_font("Arial", 9, "NEGRO", "", "B");
                    x1 = pf.pg_text("Receptor:", 100, y6);
                    y6 += 40;
                    x1 = pf.pg_font("Arial", 8, "NEGRO", "", "B");
                    x1 = pf.pg_text("RFC: " + c1.receptor_rfc, 100, y6);
                    y6 += 32;
                    x1 = pf.pg_font("Arial", 8, "NEGRO", "", "N");
                    // The capitalization is written to c1 itself, so the caller sees the changed
                    // name after the call.
                    if (c1.receptor_nombre != null && c1.receptor_nombre != "")
                    {
                        c1.receptor_nombre = char.ToUpper(c1.receptor_nombre[0]) + c1.receptor_nombre.Substring(1);
                        x1 = pf.pg_text_c(c1.receptor_nombre, 100, y6, 2000);
                        y6 += 40 * x1;
                    }
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                    x1 = pf.pg_text_c("Uso CFDI: " + catEf33.UsoCfdiDesc(c1.receptor_UsoCFDI), 100, y6,700);
                    y6 += x1*25;
                    // Residence and foreign tax id share one unwrapped line, each with its own
                    // label, shown only if at least one is non-empty.
                    if (c1.receptor_NumRegIdTrib != "" || c1.receptor_ResidenciaFiscal != "")
                    {
                        paso = "";
                        if (c1.receptor_ResidenciaFiscal != "")
                            paso = paso + "ResidenciaFiscal: " + c1.receptor_ResidenciaFiscal;
                        if (c1.receptor_NumRegIdTrib != "")
                            paso = paso + "NumRegistroTributario: " + c1.receptor_NumRegIdTrib;
                        x1 = pf.pg_text(paso, 100, y6);
                        y6 += 30;
                    }

                    x1 = pf.pg_box2(60, y7, 700, y6, 3, "BLACK");
                    y6 += 6;
                    // y7 now holds the bottom of the receiver box; it is compared later with the
                    // bottom of the stamp box to decide where the next section starts.
                    y7 = y6;

                    etapa = "2";

                    /* Datos del CFDI */
                    tit = getTitFact(c1.tipo,c1.tipo_fact);
                    // The stamp box sits at a fixed place on the right of the first page,
                    // independent of the left-side cursor, so y6 is reset to 90 for it.
                    y6 = 90;
                    x1 = pf.pg_box2(1500, y6, 2100, y6 + 360, 2, "NEGRO");
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Comprobante Fiscal Digital por Internet", 1550, y6 + 22);
                    int x2 = 1800;
                    // The title is moved left 8 units for each character beyond 7 to keep it near
                    // the box center. Example: FACTURA (7 characters) starts at 1800; RECIBO DE
                    // ARRENDAMIENTO (23 characters) starts at 1800 - 16*8 = 1672; a 6-character
                    // title moves right to 1808.
                    int tam = tit.Length - 7;
                    x2 -= tam * 8;
                    x1 = pf.pg_text(tit, x2, y6 + 60);

                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                    x1 = pf.pg_text("Folio Fiscal", 1510, y6 +100);
                    x1 = pf.pg_text("Serie Certificado del SAT", 1510, y6 + 180);
                    x1 = pf.pg_text("Fecha y Hora de Certificacion", 1510, y6 + 260);
                    x1 = pf.pg_text("Tipo CFDI:", 1510, y6 + 340);
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                    x1 = pf.pg_text(c1.uuid, 1510, y6 + 140);
                    x1 = pf.pg_text(c1.serie_sat, 1510, y6 + 220);
                    x1 = pf.pg_text(Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss"), 1510, y6 + 300);
                    paso = catEf33.TipoDeComprobanteDesc(c1.tipo);
                    // A cancelled voucher gets a note beside the type description rather than a
                    // separate mark.
                    if (cancelada) paso += "   Cancelada en SAT";
                    x1 = pf.pg_text(paso, 1650, y6 + 340);


                    // The next section starts below whichever is lower, the stamp box area at 370
                    // or the bottom of the receiver box, plus 15.
                    y6 = 370;
                    if (y6 < y7) y6 = y7;
                    y6 += 15;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                    x1 = pf.pg_box(60, y6, 2100, y6 + 90, 2, "GRIS");
                    x1 = pf.pg_text("Lugar Expedicion", 70, y6 + 22);
                    x1 = pf.pg_text("Fecha Expedicion", 280, y6 + 22);
                    x1 = pf.pg_text("Serie y Folio", 600, y6 + 22);
                    x1 = pf.pg_text("No. Certificado de Sello", 1400, y6 + 19);
                    x1 = pf.pg_text("Digital del Emisor", 1400, y6 + 45);
                    x1 = pf.pg_text("Moneda", 1800, y6 + 22);
                    x1 = pf.pg_text("Tipo Cambio", 1950, y6 + 22);
                    y6 += 85;
                    etapa = "4";

                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                    x1 = pf.pg_text(c1.lugar_expedicion, 70, y6);
                    x1 = pf.pg_text(Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss"), 280, y6);
                    x1 = pf.pg_text(c1.serie + " " + c1.folio, 600, y6);
                    x1 = pf.pg_text(c1.num_cert, 1400, y6);
                    x1 = pf.pg_text(c1.moneda, 1800, y6);
                    // The exchange rate is printed only when positive; otherwise that column stays
                    // blank.
                    if (c1.tipo_cambio > 0) x1 = pf.pg_text(c1.tipo_cambio.ToString(), 1950, y6);

                    etapa = "5";
                    y6 += 40;

                    // One wrapped line per relation type listing its folios separated by commas;
                    // the cursor moves 20 before each relation, 30 per wrapped line and 20 after
                    // the group.
                    if (c1.relacionados != null && c1.relacionados.Count > 0)
                    {
                        foreach (eCfdiRelacionados33 relx in c1.relacionados)
                        {
                            y6 += 20;
                            paso = "Cfdi Relacionados con TipoRelacion=" + catEf33.TipoRelacionDesc(relx.TipoRelacion) + "   Folios: ";
                            int c = 0;
                            foreach (string s in relx.lrel)
                            {
                                c++;
                                if (c > 1) paso += ", ";
                                paso += s;
                            }
                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                            x1 = pf.pg_text_c(paso, 100, y6, 1700);
                            y6 += x1 * 30;
                        }
                        y6 += 20;
                    }
                    if (c1.confirmacion != "")
                    {
                        x1 = pf.pg_text("Clave Confirmacion: " + c1.confirmacion, 200, y6);
                        y6 += 40;
                    }
                    // Payment vouchers print the text from ePagos10.txt instead of payment terms,
                    // concepts and totals, and anchor the QR code 500 units below the current
                    // cursor.
                    if (c1.tipo == "P")
                    {
                        y6 += 40;
                        paso = ePagos10.txt(c1.pago10);
                        x1 = pf.pg_text_c(paso, 200, y6, 1450);
                        y6 += x1*35;

                        y6 += 30;

                        paso = c1.sello_orig;
                        // The verification data uses only the last 8 characters of the emitter's
                        // seal (shorter seals are used whole), together with the folio fiscal,
                        // both RFCs and the total.
                        if (paso.Length > 8) paso = paso.Substring(paso.Length - 8);
                        string codbarra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" 
                            + c1.uuid + "&re="
                            + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + c1.total.ToString()
                            + "&fe=" + paso;
                        try
                        {
                            // barcode2 reports failure by returning a non-empty string; that and
                            // an exception both abort the whole PDF with an error message.
                            paso = pf.pdf_doc.barcode2("QR", "BLACK", 1700, y6 + 500, 130, 130, codbarra);
                            if (paso != "") return "Error Codigo Barra = " + paso + "  y=" + y6.ToString();
                        }
                        catch (Exception e)
                        {
                            return "Error QR barcode=" + codbarra + "\n" + e.ToString();
                        }
                    }
                    else
                    {
                        // Labels sit at x3, x4 and x5 with values at x13, x14 and x15; each
                        // wrapped value stops 30 units before the next label.
                        int x3 = 60, x4 = 800, x5 = 1400, y11 = 0, x13 = 290;
                        int x14 = 1030, x15 = 1680;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("Forma de Pago:", x3, y6);
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                        x1 = pf.pg_text_c(catEf33.FormaPagoDesc(c1.forma_pago), x13, y6, x4-30);
                        // y11 keeps the larger wrapped line count of the form and method texts so
                        // the row fits the taller one; the conditions text is printed unwrapped.
                        y11 = x1;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("Metodo de Pago:", x4, y6);
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                        paso = catEf33.MetodoPagoDesc(c1.metodo_pago);
                        x1 = pf.pg_text_c(paso, x14, y6,x5-30);
                        if (x1 > y11) y11 = x1;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("Condiciones de Pago:", x5, y6);
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                        x1 = pf.pg_text(c1.cond_pago, x15, y6);
                        // Example: a form description on 2 lines and a method on 1 gives y11 = 2,
                        // so the cursor moves 70.
                        y6 += y11 * 35;

                        etapa = "6";

                        int shot2 = 0;

                        // The remission, salesperson and order strip appears only when at least
                        // one of the three is non-empty; its gray box starts 30 units above the
                        // labels.
                        if (c1.remision != "" || c1.vendedor != "" || c1.ord_compra != "")
                        {
                            y6 += 10;
                            shot2 = y6 - 30;
                            x1 = pf.pg_box(65, shot2, 2100, shot2 + 80, 2, "GRIS");
                            y6++;
                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                            x1 = pf.pg_text("Remision", 80, y6);
                            x1 = pf.pg_text("Vendedor", 360, y6);
                            x1 = pf.pg_text("Orden de Compra", 700, y6);
                            y6 += 32;

                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                            x1 = pf.pg_text(c1.remision, 80, y6);
                            x1 = pf.pg_text(c1.vendedor, 360, y6);
                            x1 = pf.pg_text(c1.ord_compra, 700, y6);
                            y6 += 65;
                        }
                        // Hotel stay details print only for a positive night count; the price line
                        // under them is added only when price, other charges or the lodging tax
                        // percentage is positive.
                        if (c1.noches > 0)
                        {
                            y6 += 10;
                            shot2 = y6 - 30;
                            x1 = pf.pg_box(65, shot2, 2100, shot2 + 80, 2, "GRIS");
                            y6++;
                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                            x1 = pf.pg_text("Habitacion", 80, y6);
                            x1 = pf.pg_text("Huesped", 360, y6);
                            x1 = pf.pg_text("Reservacion", 700, y6);
                            x1 = pf.pg_text("Entrada", 1100, y6);
                            x1 = pf.pg_text("Salida", 1400, y6);
                            x1 = pf.pg_text("Noches", 1700, y6);
                            y6 += 32;

                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                            x1 = pf.pg_text(c1.habitacion, 80, y6);
                            x1 = pf.pg_text(c1.huesped, 360, y6);
                            x1 = pf.pg_text(c1.reservacion, 700,y6);
                            x1 = pf.pg_text(c1.fecha_entrada, 1100, y6);
                            x1 = pf.pg_text(c1.fecha_salida, 1400,y6 );
                            x1 = pf.pg_text(c1.noches.ToString(), 1700, y6);
                            y6 += 65;
                            if (c1.precio>0 || c1.otros_cargos>0 || c1.porc_ish > 0)
                            {
                                paso = "Precio: " + c1.precio + "   OtrosCargos: " + c1.otros_cargos + "  " + c1.desc_otros_cargos +
                                    "   ImpuestoHotelero: " + c1.porc_ish;
                                x1 = pf.pg_text(paso, 100, y6);
                                y6 += 40;
                            }
                        }
                        

                        shot2 = y6 - 30;
                        
                        // imp_notario advances y6 through its ref parameter and makes no page
                        // check itself.
                        if(c1.notario!=null)
                         {
                            imp_notario(pf, c1, ref y6, y_ini, y_fin);
                            y6 += 65;
                        }

                        // shot2 is the top of the concept table; the column separators are drawn
                        // from here down to the last row when the table closes.
                        shot2 = y6 - 30;

                        prt_tit_concepto(pf, shot2, ref y6);
                        etapa = "7";
                        y6 += 10;
                        int x09 = 0;
                        string un = "";
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");

                        // Chooses the unit price pattern for all concepts at once: if any price
                        // has digits beyond the hundredths, the pattern with four places after the
                        // point is used for every row. Example: 12.345 scaled by 100 gives 1234.5,
                        // which differs from its truncation 1234, so four places are used; 12.30
                        // gives 1230, which matches, so two places stay.
                        decimal d1 = 0.0M;
                        foreach (eConcepto33 c in c1.conceptos)
                        {
                            d1 = Math.Truncate(c.ValorUnitario * 100);
                            if (d1 != c.ValorUnitario * 100) x09 = 1;
                        }
                        string forma5 = "zzzzzz,zzz.9999";
                        if (x09 == 0) forma5 = "zzzzzz,zzz.99";
                        // The amount column always uses the two-place pattern.
                        string forma6 = "zzzz,zzz,zzz.99";

                        string detalle = "";
                        int y9 = 0;
                        foreach (eConcepto33 c in c1.conceptos)
                        {
                            // x09 starts as the quantity cell's line count and takes the unit
                            // cell's count if larger; the unit cell shows the lowercase unit with
                            // the SAT key on a second line.
                            x09 = pf.pg_text_c(c.Cantidad.ToString(),80,y6,200);

                            y9 = pf.pg_text_c(c.Unidad.ToLower()+"\nsat: "+c.ClaveUnidad,210,y6,350);
                            y11 = y9 * 35;
                            if (y9 > x09) x09 = y9;

                            // The description cell joins product key, optional identification
                            // number, description, property account, customs entry numbers and,
                            // when positive, the discount.
                            paso = c.ClaveProdServ+"  ";
                            if (c.NoIdentificacion != "") paso = paso + c.NoIdentificacion + "  ";
                            paso += c.Descripcion;
                            if (c.predial != "") paso = paso + " Complemento Predial: " + c.predial;
                            if (c.inf_adu != null)
                            {
                                foreach (eInf_aduanera33 ze in c.inf_adu)
                                {
                                    paso = paso + "   Pedimento " + ze.pedimento + "   ";
                                }
                            }
                            if(c.Descuento>0.0M) paso=paso + "    Descuento: " + Q.editn(c.Descuento, "zzzz,zzz,zzz.99");

                            x1 = pf.pg_text_c(paso, 370, y6, 1450);
                            un = Q.editn(c.ValorUnitario, forma5);
                            // x15 is reused here: the results of pg_text_d for unit price and
                            // amount feed the row height in the same way as the other cells.
                            x15 = pf.pg_text_d(un, 1520, y6, 1800);
                            int x18 = pf.pg_text_d(Q.editn(c.Importe, forma6),1810,y6, 2050);
                            // The row height is the tallest of the unit, description, unit price
                            // and amount cells. The quantity height starts x09, so all wrapped
                            // cells fit before the next row.
                            if (x1 > x09) x09 = x1;
                            if (x15 > x09) x09 = x15;
                            if (x18 > x09) x09 = x18;
                            // Example: quantity on 1 line, unit on 2 and description on 3 gives a
                            // row of 3 * 35 = 105 units.
                            y6 += 35 * x09;
                            // 70 units are kept free below each row; if that would pass y_fin, the
                            // table is closed on this page and its header repeated on the next.
                            if (y6 + 70 > y_fin)
                            {
                                brinca_concepto(pf, ref y6, ref shot2, y_ini, y_fin);
                            }

                            // A negative result from pg_text_c leads to rebuilding the description
                            // and printing it in pieces of about 80 characters from parte_desc,
                            // one call per piece, with a page check after each.
                            if (x1 < 0)
                            {
                                paso = c.ClaveProdServ + "  ";
                                if (c.NoIdentificacion != "") paso = paso + c.NoIdentificacion + "  ";
                                paso += c.Descripcion;
                                if (c.predial != "") paso = paso + "  Cuenta Predial: " + c.predial;
                                if (c.inf_adu != null)
                                {
                                    foreach (eInf_aduanera33 z in c.inf_adu)
                                    {
                                        paso = paso + "   Pedimento " + z.pedimento + "   ";
                                    }
                                }
                                if (c.Descuento > 0.0M) paso = paso + "  Descuento: " + Q.editn(c.Descuento, forma6);
                                List<string> lineas = parte_desc(paso, 80);
                                if (lineas != null && lineas.Count > 0)
                                {
                                    foreach (string linea in lineas)
                                    {
                                        x1 = pf.pg_text_c(linea, 370, y6, 1500);
                                        y6 += 35 * x1;
                                        if (y6 + 70 > y_fin)
                                        {
                                            brinca_concepto(pf, ref y6, ref shot2, y_ini, y_fin);
                                        }
                                    }
                                }
                            }

                            // Per-concept taxes are listed one per line under the description with
                            // base, factor type, rate and amount; any type other than R is
                            // labelled as transferred.
                            if (c.impu != null && c.impu.Count > 0)
                            {
                                detalle = "";
                                foreach (eImpConc33 im in c.impu)
                                {
                                    paso = "trasladado";
                                    if (im.tipo == "R") paso = "Retenido";
                                    detalle = detalle + "Impuesto  " + paso + " " + 
                                        catEf33.ImpuestoDesc(im.Impuesto) + "  Base=" + 
                                        im.Base + "  " + im.TipoFactor + "  " + im.TasaOCuota + "  $" + im.Importe + "\n";
                                }

                                x1 = pf.pg_text_c(detalle, 370, y6, 1500);
                                y6 += 35*x1;
                            }

                            if (c.veh != null)
                            {
                                // Text from CC.txt for the vehicle, education and third-party data
                                // is wrapped under the description, 35 units per line, each only
                                // when present.
                                detalle = CC.txt(c.veh);
                                x1 = pf.pg_text_c(detalle, 370, y6, 1500);
                                y6 += 35 * x1;
                            }

                            if (c.l_edu != null && c.l_edu.Count>0)
                            {
                                detalle = CC.txt(c.l_edu);
                                x1 = pf.pg_text_c(detalle, 370, y6, 1500);
                                y6 += 35 * x1;
                            }

                            if (c.terceros != null)
                            {
                                detalle = CC.txt(c.terceros);
                                x1 = pf.pg_text_c(detalle, 370, y6, 1500);
                                y6 += 35 * x1;
                            }

                            if (y6 < y11) y6 = y11;
                        }
                        etapa = "8";
                        // Closes the table with a bottom rule 30 units above the cursor and four
                        // column separators from the table top; brinca_concepto draws the same
                        // lines when a page breaks mid-table.
                        x1 = pf.pg_line(65, y6-30, 2100, y6-30, 2, "BLACK");
                        x1 = pf.pg_line(205, shot2, 205, y6 - 30, 2, "BLACK");
                        x1 = pf.pg_line(355, shot2, 355, y6 - 30, 2, "BLACK");
                        x1 = pf.pg_line(1505, shot2, 1505, y6 - 30, 2, "BLACK");
                        x1 = pf.pg_line(1805, shot2, 1805, y6 - 30, 2, "BLACK");
                        y6 += 10;
                        etapa = "9";
                        // Requires 160 free units for the totals block before printing it,
                        // otherwise starts a new page.
                        brincapag(pf, 160, ref y6, y_ini, y_fin);
                        // shot2 now marks the top of the totals; the tax detail text is printed
                        // from this height on the left side.
                        shot2 = y6;
                        y6 = prt1(pf, "Subtotal", "$" + Q.editn(c1.subtotal, forma6), 1500, 1810, y6);
                        if (c1.descuento > 0.0M) y6 = prt1(pf, "Descuento", "$" + Q.editn(c1.descuento, forma6), 1500, 1810, y6);
                        
                        // Local taxes of type R are added to withholdings and all others to
                        // transferred taxes, then each sum is combined with the voucher's federal
                        // total. Example: federal transferred 160.00 plus a local transferred
                        // 20.00 prints Impuesto Trasladados $180.00. A line is left out when both
                        // of its parts are zero.
                        decimal tot_det_r = 0.0M;
                        decimal tot_det_t = 0.0M;
                        if (c1.implocal != null)
                        {
                            foreach (eIMPLocal il in c1.implocal)
                            {
                                if (il.tipo == "R") tot_det_r += il.importe;
                                else tot_det_t += il.importe;
                            }
                        }
                        if (c1.totIMPUtras > 0.0M || tot_det_t > 0.0M)
                        {
                            tot_det_t += c1.totIMPUtras;
                            y6 = prt1(pf, "Impuesto Trasladados", "$" + Q.editn(tot_det_t, forma6), 1500, 1810, y6);
                        }
                        if (c1.totIMPUreten > 0.0M || tot_det_r > 0.0M)
                        {
                            tot_det_r += c1.totIMPUreten;
                            y6 = prt1(pf, "Retenciones", "$" + Q.editn(tot_det_r, forma6), 1500, 1810, y6);
                        }
                        y6 = prt1(pf, "Total", "$" + Q.editn(c1.total, forma6), 1500, 1810, y6);
                        // shot holds the cursor below the totals; the QR code is anchored 500
                        // units under it.
                        shot = y6;

                        etapa = "10";
                        string codbarra = c1.sello_orig;
                        if (codbarra.Length > 8) codbarra = codbarra.Substring(codbarra.Length - 8);
                        codbarra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" 
                            + c1.uuid + "&re="
                            + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + c1.total.ToString()
                            + "&fe=" + codbarra;
                        try
                        {
                            // Asks for 400 free units; if a page was started, the cursor is now
                            // above the old totals position, so both anchors move to the new page
                            // top.
                            brincapag(pf, 400, ref y6, y_ini, y_fin);
                            if (y6 < shot)
                            {
                                shot = y6;
                                shot2 = y6;
                            }
                            // The QR is drawn 500 units below the totals block. If that would fall
                            // within 600 units of y_fin, the page is turned first and the QR
                            // anchor moves to the new page.
                            if (shot + 500 > y_fin - 600)
                            {
                                brincapag(pf, y_fin, ref y6, y_ini, y_fin);
                                shot = y6;
                                shot2 = y6;
                            }
                            paso = pf.pdf_doc.barcode2("QR", "BLACK", 1700, shot + 500, 130, 130, codbarra);
                            if (paso != "") return "Error Codigo Barra = " + paso + "  y=" + y6.ToString()+"  y8="+shot.ToString();
                        }
                        catch (Exception e)
                        {
                            return "Error QR barcode="+codbarra + "\n" + e.ToString();
                        }
                        etapa = "11";
                        // Tax detail and the total in words are printed on the left, starting 20
                        // units below the top of the totals block, beside the totals and QR code
                        // rather than under them.
                        y6 = shot2 + 20;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                        detalle = "";
                        // Withholdings read Retenido plus the tax name, and tax code 002 gets a
                        // note referring to the IVA law; transferred taxes show factor type and
                        // rate. Amounts use the six-place pattern, one tax per line.
                        foreach (eImpuestos33 im in c1.impuestos)
                        {
                            if (im.tipo == "R")
                            {
                                detalle = detalle + "Retenido  " + catEf33.ImpuestoDesc(im.Impuesto) + "   " + 
                                    Q.editn(im.Importe, "zzzzzz,zzz.999999");
                                if (im.Impuesto == "002") detalle = detalle + " (impuesto retenido de conformidad con la ley del iva)";
                                detalle = detalle + "\n";
                            }
                            else
                            {
                                detalle = detalle + catEf33.ImpuestoDesc(im.Impuesto) + "  TipoFactor=" + im.TipoFactor + "  TasaOCuota=" +
                                    im.TasaOCuota + "  " + Q.editn(im.Importe, "zzzzzz,zzz.999999")+"\n";
                            }
                        }

                        // Local taxes follow: withholdings show their key and amount, the others
                        // show key, rate with a percent sign and amount.
                        if (c1.implocal != null)
                        {
                            foreach (eIMPLocal iml in c1.implocal)
                            {
                                if (iml.tipo == "R")
                                {
                                    detalle = detalle + "Retencion:  " + iml.clave + "   $" + 
                                        Q.editn(iml.importe, "zzzzz,zzz.999999")+"\n";
                                }
                                else
                                {
                                    detalle = detalle + iml.clave + "  " + iml.tasa + "%  $" + 
                                        Q.editn(iml.importe, "zzzzz,zzz.999999")+"\n";
                                }
                            }
                        }
                        if (detalle != "")
                        {
                            x1 = pf.pg_text_c(detalle, 60, y6, 1400);
                            y6 += 35 * x1;
                        }

                        // The result of Q.num_to_letter for the currency and total is printed with
                        // only its first letter upper-cased; nothing is printed when it returns an
                        // empty string.
                        paso = Q.num_to_letter("E",c1.moneda, c1.total.ToString());
                        if (paso != "")
                        {
                            string pa = paso.Substring(0, 1).ToUpper();
                            paso = pa + paso.Substring(1);
                            x1 = pf.pg_text_c(paso, 60, y6, 1400);
                            y6 += 40 * x1;
                        }
                        etapa = "12";
                        brincapag(pf, 80, ref y6, y_ini, y_fin);

                        // When no notarial block was printed, obs receives extra text from
                        // ePagos10.txt or eComprobante33.crea_txt_general depending on the type.
                        string obs = "";
                        if (c1.notario == null)
                        {
                            if (c1.tipo == "P") obs += ePagos10.txt(c1.pago10);
                            else obs += eComprobante33.crea_txt_general(c1);
                        }
                        // The observations box appears if any of these fields has content. yi2 is
                        // its top and yi1 its minimum bottom, so the box is at least 120 units
                        // tall; each present field adds a labelled line and the prompt-payment
                        // discount is shown with a percent sign.
                        if (c1.observaciones != "" || obs != "" || c1.dia_revision != "" || c1.descuento_ppago>0.0M ||
                    c1.embarque_por != "" || c1.pedido_por!="" || c1.num_cliente != "" || c1.talon_embarque!="" || c1.num_pedido!="")
                        {
                            int yi1 = y6 + 120;
                            int yi2 = y6;
                            y6 += 30;
                            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                            x1 = pf.pg_text("Observaciones:", 70, y6);
                            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                            y6 += 40;
                            paso = c1.observaciones;
                            if (paso != "") paso += "\n";
                            if (c1.dia_revision != "") paso = paso + "Dia Revision: " + c1.dia_revision + "\n";
                            if(c1.descuento_ppago>0.0M) paso=paso + "Descuento Por Pronto pago: " + c1.descuento_ppago+"% \n";
                            if (c1.embarque_por != "") paso=paso + "Embarque Por: " + c1.embarque_por+"\n";
                            if (c1.pedido_por != "") paso=paso + "Pedido Por: " + c1.pedido_por+"\n";
                            if (c1.num_cliente != "") paso=paso + "Numero Cliente: " + c1.num_cliente+"\n";
                            if (c1.talon_embarque != "") paso=paso + "Talon Embarque: " + c1.talon_embarque+"\n";
                            if (c1.num_pedido != "") paso=paso + "Numero Pedido: " + c1.num_pedido+"\n";
                            paso += obs;
                            x1 = pf.pg_text_c(paso, 70, y6, 1400);
                            y6 += 40 * x1;
                            if (y6 < yi1) y6 = yi1;
                            // The box stops at x 1470, leaving the right side to the QR code drawn
                            // earlier.
                            x1 = pf.pg_box2(60, yi2, 1470, y6, 4, "NEGRO");
                            brincapag(pf, 80, ref y6, y_ini, y_fin);
                        }
                    }
                    // Both the payment and the regular layout end with the emitter seal, the SAT
                    // seal and the stamp chain, each wrapped at 1450 with 40 units per line and a
                    // page check before or around its heading.
                    etapa = "12b";
                    y6 += 30;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                    x1 = pf.pg_text("Sello Digital del Emisor:", 60, y6 );
                    brincapag(pf, 80, ref y6, y_ini, y_fin);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    y6 += 35;
                    x1 = pf.pg_text_c(c1.sello_orig, 60, y6, 1450);
                    y6 += 40 * x1;
                    etapa = "13";

                    brincapag(pf, 80, ref y6, y_ini, y_fin);
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                    x1 = pf.pg_text("Sello Digital del SAT:", 60, y6);
                    brincapag(pf, 80, ref y6, y_ini, y_fin);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    y6 += 35;
                    x1 = pf.pg_text_c(c1.sello_sat, 60, y6, 1450);
                    y6 += 40 * x1;
                    etapa = "14";
                    brincapag(pf, 80, ref y6, y_ini, y_fin);
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                    x1 = pf.pg_text("Cadena Complemento de Certificacion del SAT:", 60, y6);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    y6 += 40;
                    x1 = pf.pg_text_c(c1.cadena_timbre, 60, y6, 1450);
                    y6 += 40 * x1;

                    etapa = "15";
                    brincapag(pf, 80, ref y6, y_ini, y_fin);
                    // Ends the last page so pg_print writes a complete document.
                    x1 = pf.pg_pagina();
                }

                try
                {
                    // After printing, the stream contents are copied into buf; a failure here
                    // returns its own message and leaves buf null.
                    pf.pg_print();
                    buf = strea.ToArray();
                    strea.Close();
                    strea.Dispose();
                }
                catch (Exception e)
                {
                    return "Error cerrar PDF   error=" + e.ToString();
                }
            }
            catch (Exception e)
            {
                // Any exception during layout is reported with the stage reached; stage 7, for
                // example, means the failure happened while printing concept rows.
                return "Error crear PDF paso="+etapa+"   " + e.ToString();
            }
            return "";
        }

        /// <summary>
        /// Breaks a page in the middle of the concept table: draws the bottom rule and column
        /// separators down from the current table top shot2, starts a new page, prints the page
        /// header and a fresh concept header, and updates both y6 and shot2 so the caller carries
        /// on the table there. The font is reset last because prt_tit leaves size 6 selected.
        /// </summary>
        private void brinca_concepto(Pdf_imp pf, ref int y6, ref int shot2, int y_ini, int y_fin)
        {
            pf.pg_line(65, y6 - 30, 2100, y6 - 30, 2, "BLACK");
            pf.pg_line(205, shot2, 205, y6 - 30, 2, "BLACK");
            pf.pg_line(355, shot2, 355, y6 - 30, 2, "BLACK");
            pf.pg_line(1505, shot2, 1505, y6 - 30, 2, "BLACK");
            pf.pg_line(1805, shot2, 1805, y6 - 30, 2, "BLACK");
            pf.pg_pagina();
            pag++;
            y6 = prt_tit(pf, y_ini, y_fin);
            shot2 = y6 - 30;
            prt_tit_concepto(pf, shot2, ref y6);
            y6 += 10;
            pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
        }

        /// <summary>
        /// Draws the gray heading strip of the concept table at y7 and advances y6 by 50 in all, 10
        /// before and 40 after the headings, so rows start below the strip; the unit heading sits
        /// 12 units higher than the others.
        /// </summary>
        private void prt_tit_concepto(Pdf_imp pf, int y7, ref int y6)
        {
            int x1 = pf.pg_box(65, y7, 2100, y7 + 60, 2, "GRIS");
            y6 += 10;
            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text_c("Cantidad",80,y6,200);
            x1 = pf.pg_text_c("Unidad Medida",210,y6-12,350);
            x1 = pf.pg_text_c("Descripcion e Identificacion",360,y6,1500);

            x1 = pf.pg_text_c("Valor Unit.", 1510, y6, 1800);
            x1 = pf.pg_text_c("Importe", 1810, y6, 2050);
            y6 += 40;
        }

        /// <summary>
        /// Prints one totals line, the label with a colon at x1 in normal weight and the value at
        /// x2 in bold, and returns y moved down 35 for the next line.
        /// </summary>
        private int prt1(Pdf_imp pf, string tit, string val, int x1, int x2, int y)
        {
            int x = 0;
            x = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
            x = pf.pg_text(tit + ":", x1, y);
            x = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x = pf.pg_text(val, x2, y);
            y += 35;
            return y;
        }

        /// <summary>
        /// Page header shared by all layouts: the current pag value near the top right at y_ini and
        /// the printed-representation legend at a fixed y of 2650, whatever y_fin is. Returns y_ini
        /// + 30 as the first usable cursor position; with the default y_ini of 10 that is 40.
        /// </summary>
        private int prt_tit(Pdf_imp pf, int y_ini,int y_fin)
        {
            int x1 = 0, y6 = 0;
            y6 = y_ini;
            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "NORMAL");
            x1 = pf.pg_text("Pagina " + pag.ToString(), 1900, y6);
            
            y6 += 30;
            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            x1 = pf.pg_text("Este documento es una representacion impresa de un CFDI", 200, 2650);
            return y6;
        }

        /// <summary>
        /// Starts a new page when i more units would take y past y_fin and moves y below the new
        /// page header. Example with y_fin 2700 and y_ini 10: y = 2650 with i = 80 gives 2730 &gt;
        /// 2700, so a page starts and y becomes 40; y = 2600 stays on the same page.
        /// </summary>
        private void brincapag(Pdf_imp pf, int i, ref int y,int y_ini,int y_fin)
        {
            if (y + i > y_fin)
            {  // 2700
                pf.pg_pagina();
                pag++;
                y = prt_tit(pf, y_ini, y_fin);
            }
        }

        /// <summary>
        /// Splits text into display lines, first at newline characters, then cutting each line
        /// longer than len1 again and again, preferring the last space before len1. A piece
        /// includes the character at the cut, so it can be len1 + 1 long and a word-boundary piece
        /// keeps its trailing space; leading spaces are stripped from each piece. Lines of at most
        /// len1 characters, empty ones included, pass through unchanged.
        /// </summary>
        public List<string> parte_desc(string str, int len1)
        {
            int shot;
            string paso = "", shot2 = "";
            string[] lstr = str.Split('\n');
            List<string> lista = new List<string>();
            for (int i = 0; i < lstr.Length; i++)
            {
                paso = lstr[i];
                if (paso.Length <= len1) lista.Add(paso);
                else
                {
                    // Example with len1 = 10 and hello world again: index 10 holds d, the last
                    // earlier space is at 5, so hello plus a space is taken and world again
                    // remains; the same rule takes world plus a space, and again fits whole. A
                    // 12-letter word without spaces yields an 11-character piece and then its last
                    // letter.
                    while (true)
                    {
                        if (paso == "") break;
                        shot = len1;
                        if (shot >= paso.Length)
                        {
                            lista.Add(paso);
                            break;
                        }
                        // A cut is made at len1, but when the characters at len1 and len1+1 are
                        // both spaces the line is cut right there. Otherwise the cut moves back to
                        // the last space before len1. If that space is at index 0 or there is
                        // none, the word is split hard at len1. A space at len1 that is the last
                        // character is also cut right there.
                        if (paso[shot] != ' ' || (shot + 1 < paso.Length && paso[shot + 1] != ' '))
                        {
                            int shot1 = paso.Substring(0, shot).LastIndexOf(' ');
                            if (shot1 > 0) shot = shot1;
                        }
                        // Cuts after index shot, so the space or letter at the cut goes to this
                        // piece and is removed from the remainder.
                        shot2 = paso.Substring(0, shot + 1);
                        while (true)
                        {
                            if (shot2.Length <= 0 || shot2[0] != ' ') break;
                            shot2 = shot2.Remove(0, 1);
                        }
                        lista.Add(shot2);
                        paso = paso.Remove(0, shot + 1);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Prints the notarial data as a gray label strip with one row of values, amounts drawn
        /// between x limits with the two-place pattern, followed by one unwrapped line per
        /// property, per transferor and per acquirer. y is advanced through ref, 35 per listed line
        /// plus small gaps between groups, with no page check inside.
        /// </summary>
        private void imp_notario(Pdf_imp pf, eComprobante33 c1,ref int y,int y_ini,int y_fin)
        {
            int x1 = 0;
            string paso = "";

            y = y + 10;
            int shot2 = y - 30;
            x1 = pf.pg_box(65, shot2, 2100, shot2 + 80, 2, "GRIS");
            y++;

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            x1 = pf.pg_text("CURP Notario", 70, y);
            x1 = pf.pg_text("Num Notaria", 350, y);
            x1 = pf.pg_text("EntidadFederativa", 500, y);
            x1 = pf.pg_text("Adscripcion", 750, y);
            x1 = pf.pg_text("Instrumento Notarial", 900, y);
            x1 = pf.pg_text("Fecha", 1250, y);
            x1 = pf.pg_text("Subtotal", 1500, y);
            x1 = pf.pg_text("IVA", 1700, y);
            x1 = pf.pg_text("Monto Operacion", 1820, y);
            y += 32;

            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            x1 = pf.pg_text(c1.notario.dn_CURP, 70, y);
            x1 = pf.pg_text(c1.notario.dn_NumNotaria, 350, y);
            x1 = pf.pg_text(c1.notario.dn_EntidadFederativa, 500, y);
            x1 = pf.pg_text(c1.notario.dn_Adscripcion, 750, y);
            x1 = pf.pg_text(c1.notario.do_NumInstrumentoNotarial, 900, y);
            x1 = pf.pg_text(c1.notario.do_FechaInstNotarial, 1250, y);
            x1 = pf.pg_text_d(Q.editn(c1.notario.do_Subtotal, "zzzzzz,zzz.99"), 1400, y,1580);
            x1 = pf.pg_text_d(Q.editn(c1.notario.do_IVA, "zzzzzz,zzz.99"), 1600, y,1780);
            x1 = pf.pg_text_d(Q.editn(c1.notario.do_MontoOperacion, "zzzzzz,zzz.99"), 1800, y,2000);
            y += 40;

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text("Inmuebles:", 150, y); y += 35;
            foreach (eDescInmueble xi in c1.notario.lista_inmuebles)
            {
                // Optional address parts are appended only when non-empty; street, exterior
                // number, state, postal code and country are always included.
                paso = "Tipo: " + xi.TipoInmueble + "   " + xi.Calle + 
                    "  " + xi.NoExterior;
                if(xi.NoInterior!="") paso = paso + "  Interior:" + xi.NoInterior;
                if(xi.Colonia!="") paso = paso + "  Colonia: " + xi.Colonia;
                if(xi.Localidad!="") paso = paso + "  " + xi.Localidad;
                if(xi.Referencia!="") paso = paso + "  " + xi.Referencia;
                if(xi.Municipio!="") paso = paso + "  " + xi.Municipio;
                paso = paso + "  " + xi.Estado + "  CP: " + xi.CodigoPostal +
                    "  " + xi.Pais;
                x1 = pf.pg_text(paso, 150, y);
                y += 35;
            }
            y += 5;
            x1 = pf.pg_text("Enajenantes           Copropiedad: "+c1.notario.de_CoproSocConyugalE, 150, y); y += 35;
            // Each transferor line adds surnames, RFC and CURP only when non-empty and the
            // percentage only when positive; the acquirer list below uses the same format.
            foreach (eAdquiriente xi in c1.notario.lista_enajenantes)
            {
                paso = "Nombre: " + xi.Nombre;
                if (xi.ApellidoPaterno != "") paso = paso + " " + xi.ApellidoPaterno;
                if (xi.ApellidoMaterno != "") paso = paso + " " + xi.ApellidoMaterno;
                if (xi.RFC != "") paso = paso + " RFC: " + xi.RFC;
                if (xi.CURP != "") paso = paso + " CURP:" + xi.CURP;
                if (xi.Porcentaje > 0) paso = paso + " " + xi.Porcentaje + "%";
                x1 = pf.pg_text(paso, 150, y);
                y += 35;
            }
            y += 5;
            x1 = pf.pg_text("Adquirientes           Copropiedad: "+c1.notario.da_CoproSocConyugalE, 150, y); y += 35;
            foreach (eAdquiriente xi in c1.notario.lista_adquirientes)
            {
                paso = "Nombre: " + xi.Nombre;
                if (xi.ApellidoPaterno != "") paso = paso + " " + xi.ApellidoPaterno;
                if (xi.ApellidoMaterno != "") paso = paso + " " + xi.ApellidoMaterno;
                if (xi.RFC != "") paso = paso + " RFC: " + xi.RFC;
                if (xi.CURP != "") paso = paso + " CURP:" + xi.CURP;
                if (xi.Porcentaje > 0) paso = paso + " " + xi.Porcentaje + "%";
                x1 = pf.pg_text(paso, 150, y);
                y += 35;
            }
            y += 5;
        }

        /// <summary>
        /// Lays out one receipt per Nomina12 entry, each starting on the current page and ending
        /// with pg_pagina. It uses its own top of 30 and bottom limit of 2500 instead of the
        /// caller's values. Returns an empty string on success, or an error text when the logo or
        /// QR code fails, in which case crea_pdf abandons the PDF.
        /// </summary>
        private string imp_nomina12(Pdf_imp pf, eComprobante33 c1,bool cancelada,byte[] logo,string ext_logo)
        {
            int x1 = 0;
            int y1 = 0;
            int y_ini = 30;
            int y_fin = 2500;

            string paso = "";
            string tdesc;
            int y6,y7,x7,x2,x3;

            foreach (Nomina12 n in c1.nominas12)
            {
                // Regime codes 01 to 10 get a description; for any other code tdesc stays equal to
                // the code itself.
                tdesc = n.TipoRegimen;
                switch (n.TipoRegimen)
                {
                    case "01": tdesc = "Asimilados a Salarios"; break;
                    case "02": tdesc = "Sueldos y Salarios"; break;
                    case "03": tdesc = "Jubilados"; break;
                    case "04": tdesc = "Pensionados"; break;
                    case "05": tdesc = "Asimilados a salarios, Miembros de las Sociedades Cooperativas de Produccion"; break;
                    case "06": tdesc = "Asimilados a salarios, Integrantes de Sociedades y Asociaciones Civiles"; break;
                    case "07": tdesc = "Asimilados a salarios, Miembros de consejos directivos, de vigilancia, consultivos, honorarios a administradores, comisarios y gerentes generales"; break;
                    case "08": tdesc = "Asimilados a salarios, Actividad empresarial (comisionistas)"; break;
                    case "09": tdesc = "Asimilados a salarios, Honorarios asimilados a salarios"; break;
                    case "10": tdesc = "Asimilados a salarios, Ingresos acciones o titulos valor"; break;
                }
                y6 = prt_tit(pf, y_ini, y_fin);
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Comprobante Fiscal Digital por Internet", 1000, y_ini);
                paso = "RECIBO DE NOMINA";
                // Regimes 04 and 09 are titled RECIBO DE PAGO instead of RECIBO DE NOMINA.
                if(n.TipoRegimen=="04" || n.TipoRegimen=="09") paso="RECIBO DE PAGO";
                x1 = pf.pg_text(paso, 1000, y_ini + 60);
                y7 = y6;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Emisor:", 100, y7 + 22);
                x1 = pf.pg_text(c1.emisor_nombre, 100, y7 + 52);
                x1 = pf.pg_text("RFC: " + c1.emisor_rfc, 100, y7 + 82);
                // Emitter details continue 112 units below the header; the optional CURP, employer
                // registration and SNCF lines each add 30 units only when present.
                y7 = y6 + 112;
                if (n.EmisorCurp != "")
                {
                    x1 = pf.pg_text("CURP: " + n.EmisorCurp, 100, y7);
                    y7 += 30;
                }
                x1 = pf.pg_text("Lugar Expedicion: " + c1.lugar_expedicion, 100, y7);
                y7 += 30;
                x1 = pf.pg_text("Regimen Fiscal: " + c1.emisor_regimen, 100, y7);
                y7 += 30;
                if (n.RegistroPatronal != "")
                {
                    x1 = pf.pg_text("Registro Patronal: " + n.RegistroPatronal, 100, y7);
                    y7 += 30;
                }
                if (n.SNCF_OrigenRecurso != "")
                {
                    // For this emitter RFC value the SNCF line is left out.
                    if (c1.emisor_rfc == "AAA010101AAA")
                    {
                        paso = "";
                    }
                    else
                    {
                        x1 = pf.pg_text("SNCF: OrigenRecurso=" + n.SNCF_OrigenRecurso + "  MontoRecursoPropio= " + n.SNCF_MontoRecursoPropio, 100, y7);
                        y7 += 30;
                    }
                }

                // The logo goes below the emitter lines on the left, in an area 750 wide and 300
                // high starting at the current y7.
                if (logo != null && logo.Length > 0)
                {
                    y1 = pf.pg_image4(logo,100,y7,850,y7+300 , ext_logo);
                    if (y1 < 0) return "Error " + y1.ToString();
                }
                // The stamp column restarts at the header position to the right of the emitter
                // block; the SAT seal is wrapped from x 1050 to 2100.
                y7 = y6;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                x1 = pf.pg_text("Folio Fiscal  :", 1000, y7 + 100);
                x1 = pf.pg_text("Serie Cert SAT:", 1000, y7 + 140);
                x1 = pf.pg_text("Hora Certificacion:", 1000, y7 + 180);
                x1 = pf.pg_text("Tipo  CFDI:", 1000, y7 + 220);
                x1 = pf.pg_text("Sello SAT:", 1000, y7 + 260);
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                x1 = pf.pg_text(c1.uuid, 1300, y7 + 100);
                x1 = pf.pg_text(c1.serie_sat, 1300, y7 + 140);
                x1 = pf.pg_text(Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss"), 1300, y7 + 180);

                paso = c1.tipo;
                if (cancelada) paso += " , Cancelada en SAT";
                x1 = pf.pg_text(paso, 1300, y7 + 220);
                x1 = pf.pg_text_c(c1.sello_sat, 1050, y7 + 300, 2100);

                // The employee grid starts at a fixed y of 700 on each receipt's first page, with
                // columns at x 60, 700 and 1400, values 250 units right of their labels and rows
                // every 40 units.
                y7 = 700;
                x7 = 60;
                x2 = 250;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Folio CFDI: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(c1.serie + c1.folio, x7 + x2, y7);
                x7 = 700;
                paso = Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss");
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Emision: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(paso, x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("TipoNomina: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.TipoNomina, x7 + x2, y7);
                
                y7 += 40;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("FechaPago: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(Q.editf(n.FechaPago,"aaaa-mm-dd"), x7 + x2, y7);
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("PeriodoPago: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(Q.editf(n.FechaInicialPago,"aaaa-mm-dd") + " al " + 
                    Q.editf(n.FechaFinalPago,"aaaa-mm-dd"),x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("DiasPagados: ", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.NumDiasPagados.ToString(), x7 + x2, y7);

                y7 += 40;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Num Empleado:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.NumEmpleado, x7 + x2, y7);
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Nombre:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(c1.receptor_nombre, x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("RFC:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(c1.receptor_rfc, x7 + x2, y7);

                y7 += 40;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("S.Social:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.NumSeguridadSocial, x7 + x2, y7);
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("CURP:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.CURP, x7 + x2, y7);
                y7 += 40;

                y1 = 0;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("TipoRegimen:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                // The regime text can wrap, so y1 = lines * 38 replaces the usual 40-unit step for
                // this row; a 2-line description moves the next row down 76.
                x1 = pf.pg_text_c(n.TipoRegimen+" "+tdesc,x7+x2,y7,690);
                y1 = x1 * 38;
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("TipoContrato:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.TipoContrato, x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("TipoJornada:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.TipoJornada, x7 + x2, y7);

                y7 = y7 + y1;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Depto:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.Departamento, x7 + x2, y7);
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Puesto:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.Puesto, x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Periodicidad:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.PeriodicidadPago, x7 + x2, y7);

                y7 += 40;
                x7 = 60;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Entidad Fed:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.ClaveEntFed, x7 + x2, y7);
                x7 = 700;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Banco:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.Banco, x7 + x2, y7);
                x7 = 1400;
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("CuentaBanco:", x7, y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text(n.CuentaBancaria, x7 + x2, y7);

                y7 += 40;
                // When Q.dentro accepts the regime against this code list, the rows from start
                // date through the unionized flag are skipped; for other regimes they print, and
                // for the specific emitter RFC value only the risk class is shown on the first of
                // them.
                if (Q.dentro(n.TipoRegimen, "01,05,06,07,08,09,10"))
                {
                }
                else
                {
                    if (c1.emisor_rfc == "AAA010101AAA")
                    {
                        x7 = 1400;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("RiesgoPuesto:", x7, y7);
                        x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        x1 = pf.pg_text(n.RiesgoPuesto, x7 + x2, y7);
                        y7 += 40;
                    }
                    else
                    {
                        x7 = 60;
                        paso = Q.editf(n.FechaInicioRelLaboral, "aaaa-mm-dd");
                        // A start date that formats as 1900-01-01 is treated as absent and printed
                        // blank.
                        if (paso == "1900-01-01") paso = "";
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("Inicio Relacion:", x7, y7);
                        x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        x1 = pf.pg_text(paso, x7 + x2, y7);
                        x7 = 700;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("Antiguedad:", x7, y7);
                        x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        x1 = pf.pg_text(n.Antiguedad, x7 + x2, y7);
                        x7 = 1400;
                        x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        x1 = pf.pg_text("RiesgoPuesto:", x7, y7);
                        x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        x1 = pf.pg_text(n.RiesgoPuesto, x7 + x2, y7);
                        y7 += 40;
                    }
                    x7 = 60;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("SalDiarioInt:", x7, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text(n.SalarioDiarioIntegrado.ToString(), x7 + x2, y7);
                    x7 = 700;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("SalBaseCotAp:", x7, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text(n.SalarioBaseCotApor.ToString(), x7 + x2, y7);
                    x7 = 1400;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Sindicalizado:", x7, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text(n.Sindicalizado, x7 + x2, y7);

                    y7 += 40;
                }
                if (n.RfcPatronOrigen != "")
                {
                    x7 = 60;
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("RFC Origen:", x7, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text(n.RfcPatronOrigen, 60+250,y7);
                    y7 += 40;
                }

                if (n.subcontratacion != null)
                {
                    foreach (eSubContratacion12 s in n.subcontratacion)
                    {
                        x1 = pf.pg_text("SubContratacion:  RfcLabora= " + s.RfcLabora,60,y7);
                        x1 = pf.pg_text("PorcTiempo= " + s.PorcentajeTiempo,700,y7);
                        y7 += 40;
                    }
                }
                // x3 receives each concept's wrapped line count; when it is more than one, a
                // single extra 30-unit step is added to the row.
                x3 = 0;
                if (n.percepcion != null && n.percepcion.Count > 0)
                {
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Percepciones:", 70, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text("Tipo", 370, y7);
                    x1 = pf.pg_text("Clave", 500, y7);
                    x1 = pf.pg_text("Concepto", 650, y7);
                    x1 = pf.pg_text("ImporteGravado", 1600, y7);
                    x1 = pf.pg_text("ImporteExento", 1800, y7);
                    y7 += 30;
                    foreach (ePercepcion12 per in n.percepcion)
                    {
                        x1 = pf.pg_text(per.TipoPercepcion, 370, y7);
                        x1 = pf.pg_text(per.Clave, 500, y7);
                        x3 = pf.pg_text_c(per.Concepto, 650, y7, 1550);
                        x1 = pf.pg_text(Q.editn(per.ImporteGravado,"zzzz,zzz.99"),1600,y7);
                        x1 = pf.pg_text(Q.editn(per.ImporteExento, "zzzz,zzz.99"), 1800, y7);
                        y7 += 30;
                        if (x3 > 1) y7 += 30;
                        // Overtime and share details print one line each under their perception,
                        // and a page check with an 80-unit margin follows every perception row.
                        if (per.horasExtra != null && per.horasExtra.Count>0)
                        {
                            foreach (eHorasExtra12 h in per.horasExtra)
                            {
                                x1 = pf.pg_text("Horas Extra  " + h.TipoHoras + "   dias=" + h.Dias + "   Horas=" + h.HorasExtra+
                                    "    Importe="+h.ImportePagado, 370, y7);
                                y7 += 40;
                            }
                        }
                        if (per.acciones != null)
                        {
                            foreach (eAccionesOTitulos12 ac in per.acciones)
                            {
                                x1 = pf.pg_text("AccionesOTitulos ValorMercado= " + ac.ValorMercado + "  PrecioAlOtorgarse= " +
                                    ac.PrecioAlOtorgarse,370,y7);
                                y7 += 40;
                            }
                        }
                        brincapag(pf, 80, ref y7, y_ini, y_fin);
                    }
                    // The totals come from the payroll record itself, not from summing the rows.
                    x1 = pf.pg_text("Total Percepciones", 650, y7);
                    x1 = pf.pg_text(Q.editn(n.TotalPercepciones, "zzzz,zzz.99"), 1600, y7);
                    y7 += 50;
                    brincapag(pf, 80, ref y7, y_ini, y_fin);
                }
                if (n.otrosPagos != null && n.otrosPagos.Count > 0)
                {
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Otros Pagos:", 70, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text("Tipo", 370, y7);
                    x1 = pf.pg_text("Clave", 500, y7);
                    x1 = pf.pg_text("Concepto", 650, y7);
                    x1 = pf.pg_text("Importe", 1600, y7);
                    y7 += 30;
                    foreach(eOtrosPagos12 otros in n.otrosPagos)
                    {
                        x1 = pf.pg_text(otros.TipoOtroPago, 370, y7);
                        x1 = pf.pg_text(otros.Clave, 500, y7);
                        x3 = pf.pg_text_c(otros.Concepto, 650, y7, 1150);
                        x1 = pf.pg_text(Q.editn(otros.Importe,"zzzz,zzz.99"), 1600, y7);
                        // Subsidy and balance-in-favor notes are printed at x 1700 on the row's
                        // own line.
                        if (otros.subsidio != null)
                        {
                            foreach (eSubsidioAlEmpleo12 sub in otros.subsidio)
                            {
                                x1 = pf.pg_text("SubsidioCausado:  " + sub.SubsidioCausado, 1700, y7);
                            }
                        }
                        if (otros.saldoFavor != null)
                        {
                            foreach (eCompensacionSaldosAFavor12 sfa in otros.saldoFavor)
                            {
                                x1 = pf.pg_text("SaldoFavor:  Anio=" + sfa.Ano + "  SaldoAFavor=" + sfa.SaldoAFavor + "  RemanenteSalFav=" +
                                    sfa.RemanenteSalFav, 1700, y7);
                            }
                        }
                        y7 += 30;
                        if (x3 > 1) y7 += 30;
                        brincapag(pf, 80, ref y7, y_ini, y_fin);
                    }
                    x1 = pf.pg_text("Total Otros Pagos", 650, y7);
                    x1 = pf.pg_text(Q.editn(n.TotalOtrosPagos, "zzzz,zzz.99"), 1600, y7);
                    y7 += 50;
                    brincapag(pf, 80, ref y7, y_ini, y_fin);
                }

                // Retirement and separation entries print one unwrapped line each with their
                // amounts and no page check.
                if (n.jubilacion != null && n.jubilacion.Count > 0)
                { 
                    foreach(eJubilacionPensionRetiro12 jub in n.jubilacion)
                    {
                        paso = "JubilacionPensionRetiro:  TotalUnaExhibicion= " + jub.TotalUnaExhibicion + "  TotalParcialidad= "+jub.TotalParcialidad+
                            "  MontoDiario= "+jub.MontoDiario+"  IngresoAcumulable= "+jub.IngresoAcumulable+"  IngresoNoAcumulable= "+jub.IngresoNoAcumulable;
                        x1 = pf.pg_text(paso, 70, y7);
                        y7 += 40;
                    }
                }
                if (n.separacion != null)
                {
                    foreach (eSeparacionIndemnizacion12 sin in n.separacion)
                    {
                        paso = "SeparacionIndemnizacion:  TotalPagado= " + sin.TotalPagado + " NumAñosServicio= " + sin.NumAnosServicio + " UltimoSueldoMensOrd= " + sin.UltimoSueldoMensOrd + 
                            " IngresoAcumulable= " + sin.IngresoAcumulable + " IngresoNoAcumulable= " + sin.IngresoNoAcumulable;
                        x1 = pf.pg_text(paso, 70, y7);
                        y7 += 40;
                    }
                }

                if (n.deduccion != null && n.deduccion.Count > 0)
                {
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Deducciones:", 70, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text("Tipo", 370, y7);
                    x1 = pf.pg_text("Clave", 500, y7);
                    x1 = pf.pg_text("Concepto", 650, y7);
                    x1 = pf.pg_text("Importe", 1600, y7);
                    y7 += 30;
                    foreach (eDeduccion12 ded in n.deduccion)
                    {
                        x1 = pf.pg_text(ded.TipoDeduccion, 370, y7);
                        x1 = pf.pg_text(ded.Clave, 500, y7);
                        x3 = pf.pg_text_c(ded.Concepto, 650, y7, 1150);
                        x1 = pf.pg_text(Q.editn(ded.Importe,"zzzz,zzz.99"), 1600, y7);
                        y7 += 30;
                        if (x3 > 1) y7 += 30;
                        brincapag(pf, 80, ref y7, y_ini, y_fin);
                    }
                    x1 = pf.pg_text("Total Deducciones", 650, y7);
                    x1 = pf.pg_text(Q.editn(n.TotalDeducciones,"zzzz,zzz.99"), 1600, y7);
                    y7 += 50;
                    brincapag(pf, 80, ref y7, y_ini, y_fin);
                }

                // Disability rows print type, days and amount; the page check runs once after all
                // of them.
                if (n.incapacidades != null && n.incapacidades.Count > 0)
                {
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    x1 = pf.pg_text("Incapacidades:", 70, y7);
                    x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    x1 = pf.pg_text("Tipo", 370, y7);
                    x1 = pf.pg_text("Dias", 500, y7);
                    x1 = pf.pg_text("ImporteMonetario", 650, y7);
                    y7 += 30;
                    foreach(eIncapacidad12 inca in n.incapacidades)
                    {
                        x1 = pf.pg_text(inca.TipoIncapacidad, 370, y7);
                        x1 = pf.pg_text(Q.editn(inca.DiasIncapacidad,"zzzz"), 500, y7);
                        x1 = pf.pg_text(Q.editn(inca.ImporteMonetario,"zzzz,zzz.99"), 650, y7);
                        y7 += 30;
                    }
                    brincapag(pf, 80, ref y7, y_ini, y_fin);
                }

                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                paso = "Neto a Pagar: ";
                x1 = pf.pg_text(paso, 70, y7);
                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                // A zero net amount is derived as perceptions plus other payments minus deductions
                // and stored back on n. Example: 10000.00 + 200.00 - 1500.00 = 8700.00, printed
                // through Q.editn and Q.num_to_letter with M.N. appended.
                if (n.total_a_pagar == 0.0M) n.total_a_pagar = n.TotalPercepciones + n.TotalOtrosPagos - n.TotalDeducciones;
                string x6=Q.num_to_letter("E","pesos",n.total_a_pagar.ToString())+" M.N.";
                x1 = pf.pg_text(Q.editn(n.total_a_pagar,"$$$$$,$$$.99") + "  son: " + x6, 370, y7);
                y7 += 35;
                brincapag(pf, 80, ref y7, y_ini, y_fin);

                if (c1.observaciones != "")
                {
                    x1 = pf.pg_text_c(c1.observaciones, 60, y7, 2000);
                    y7 += x1 * 35;
                }

                if (n.obs != "")
                {
                    x1 = pf.pg_text_c(n.obs, 60, y7, 2000);
                    y7 += x1 * 35;
                }

                // When let_recibo is set, a receipt paragraph is printed naming the emitter, the
                // net amount, that concept and n.nombre below the closing.
                if (n.let_recibo != "")
                {
                    x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    paso = "Recibi de " + c1.emisor_nombre + "  la cantidad de " +
                        Q.editn(n.total_a_pagar, "zzzz,zzz.99") + " por concepto de " + n.let_recibo +
                        " y no se me adeuda nada de lo anterior.\nAtentamente\n\n" + n.nombre + "\n\n";
                    x1 = pf.pg_text_c(paso,70,y7,1000);
                    y7 += 25 * x1;
                }
                brincapag(pf, 80, ref y7, y_ini, y_fin);

                y7 += 50;
                // y8 fixes the QR anchor before the chain and seal are printed; the code is drawn
                // 500 units below it at x 1700.
                int y8 = y7 + 50;

                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Cadena Original del Complemento de Certificacion Digital del SAT:",60,y7);
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                y7 += 40;
                x1 = pf.pg_text_c(c1.cadena_timbre, 60, y7, 1450);
                y7 += 40 * x1;

                x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                x1 = pf.pg_text("Sello CFDI:", 60, y7);
                y7 += 40;
                x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                x1 = pf.pg_text_c(c1.sello_orig, 60, y7, 1450);
                y7 += 40 * x1;

                paso = c1.sello_orig;
                if (paso.Length > 8) paso = paso.Substring(paso.Length - 8);
                // Same verification data as the invoice layout: folio fiscal, both RFCs, total and
                // the last 8 seal characters.
                string codbarra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id="
                            + c1.uuid + "&re="
                            + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + c1.total.ToString()
                            + "&fe=" + paso;
                try
                {
                    brincapag(pf, 400, ref y7, y_ini, y_fin);
                    paso = pf.pdf_doc.barcode2("QR", "BLACK", 1700, y8 + 500, 130, 130, codbarra);
                    if (paso != "") return "Error Codigo Barra = " + paso + "  y=" + y7.ToString() + "  y8=" + y6.ToString();
                }
                catch (Exception e)
                {
                    return "Error QR barcode=" + codbarra + "\n" + e.ToString();
                }

                // Each receipt ends its page, so the next Nomina12 entry starts on a new one.
                x1 = pf.pg_pagina();
            }
            return "";
        }

        /// <summary>
        /// Lays out a payment voucher: a header with emitter and stamp data, a summary strip, the
        /// receiver, then every payment in c1.pago10.lPagos with its related documents, followed by
        /// the stamp chain, the seal and a QR code. It requires c1.pago10 and returns an error text
        /// without it. Like imp_nomina12 it uses its own limits of 30 and 2500 and closes its page
        /// with pg_pagina.
        /// </summary>
        private string imp_pago(Pdf_imp pf, eComprobante33 c1,bool cancelada,byte[] logo,string ext_logo)
        {
            int x1 = 0;

            int y_ini = 30;
            int y_fin = 2500;

            if (c1.pago10 == null) return "CFDI no tiene Pagos";

            string paso = "";

            int y6 = prt_tit(pf, y_ini, y_fin);


            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text("Comprobante Fiscal Digital por Internet", 1000, y_ini);
            x1 = pf.pg_text("COMPROBANTE DE PAGO", 1000, y_ini + 60);
            int y7 = y6;
            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text("Emisor:", 100, y7 + 22);
            x1 = pf.pg_text(c1.emisor_nombre, 100, y7 + 52);
            x1 = pf.pg_text("RFC: " + c1.emisor_rfc, 100, y7 + 82);
            x1 = pf.pg_text("Regimen Fiscal: " + c1.emisor_regimen, 100, y7 + 112);
            x1 = pf.pg_text("Lugar Expedicion: " + c1.lugar_expedicion, 100, y7 + 142);


            y7 = y6 + 172;

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            x1 = pf.pg_text("Folio Fiscal", 1510, y7 + 100);
            x1 = pf.pg_text("Serie Certificado SAT", 1510, y7 + 180);
            x1 = pf.pg_text("Fecha-Hora Certificacion", 1510, y7 + 260);
            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "B");
            x1 = pf.pg_text(c1.uuid, 1510, y7 + 140);
            x1 = pf.pg_text(c1.serie_sat, 1510, y7 + 220);

            x1 = pf.pg_text(Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss"), 1510, y7 + 300);

            y7 += 350;


            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            x1 = pf.pg_box(60, y7, 2100, y7 + 90, 2, "GRIS");
            x1 = pf.pg_text("Fecha Expedicion", 70, y7 + 22);
            x1 = pf.pg_text("Serie y Folio", 500, y7 + 22);
            x1 = pf.pg_text("No. Certificado de Sello", 900, y7 + 19);
            x1 = pf.pg_text("Digital del Emisor", 900, y7 + 45);
            x1 = pf.pg_text("Moneda", 1400, y7 + 22);
            x1 = pf.pg_text("Tipo Cambio", 1800, y7 + 22);



            y7 += 85;
          
            x1 = pf.pg_text(Q.editf(c1.fecha,"aaaa-mm-dd hh:mm:ss"), 70, y7 );
            x1 = pf.pg_text(c1.num_cert, 900, y7 );
            x1 = pf.pg_text(c1.moneda, 1400, y7 );
            if (c1.tipo_cambio > 0) x1 = pf.pg_text(c1.tipo_cambio.ToString(), 1800, y7 );
            x1 = pf.pg_font("Arial", 9, "NEGRO", "", "B");
            x1 = pf.pg_text(c1.serie + " " + c1.folio, 500, y7);
            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            y7 += 40;
            x1 = pf.pg_font("Arial", 8, "NEGRO", "", "B");
            x1 = pf.pg_text("Receptor:", 100, y7);
            y7 += 40;
            x1 = pf.pg_text("RFC: " + c1.receptor_rfc, 100, y7);
            y7 += 32;
            if (c1.receptor_nombre != null && c1.receptor_nombre != "")
            {
                c1.receptor_nombre = char.ToUpper(c1.receptor_nombre[0]) + c1.receptor_nombre.Substring(1);
                x1 = pf.pg_text_c(c1.receptor_nombre, 100, y7, 2000);
                y7 += 40 * x1;
            }

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            x1 = pf.pg_text("Uso CFDI: " + c1.receptor_UsoCFDI, 100, y7);
            y7 += 35;
            if (c1.receptor_NumRegIdTrib != "" || c1.receptor_ResidenciaFiscal != "")
            {
                paso = "";
                if (c1.receptor_ResidenciaFiscal != "")
                    paso = paso + "ResidenciaFiscal: " + c1.receptor_ResidenciaFiscal;
                if (c1.receptor_NumRegIdTrib != "")
                    paso = paso + "NumRegistroTributario: " + c1.receptor_NumRegIdTrib;
                x1 = pf.pg_text(paso, 100, y7);
                y7 += 35;
            }


            // shot numbers the payments from 1 in list order.
            int shot = 1;
            foreach (ePago10 pago in c1.pago10.lPagos)
            {
                paso = "Pago Numero: " + shot;
                x1 = pf.pg_text(paso, 100, y7);
                y7 += 30;
                paso = "Fechadel Pago = " + Q.editf(pago.FechaPago, "aaaa-mm-dd hh:mm:ss");
                x1 = pf.pg_text(paso, 200, y7);
                y7 += 30;
                paso = "Forma De Pago =" + pago.FormaDePagoP;
                x1 = pf.pg_text(paso, 200, y7);
                y7 += 30;
                paso = "Monto Pagado= " + pago.Monto;
                x1 = pf.pg_text(paso, 200, y7);
                y7 += 30;
                paso = "Moneda Pago = " + pago.MonedaP + "   Tipo Cambio Pago= " + pago.TipoCambioP;
                x1 = pf.pg_text(paso, 200, y7);
                y7 += 30;
                // Optional bank and chain fields are printed in pairs; a pair's line appears when
                // either member is non-empty.
                if (pago.NumOperacion != "" || pago.RfcEmisorCtaOrd != "")
                {
                    paso = "NumOperacion= " + pago.NumOperacion + "    RfcEmisorCtaOrd= " + pago.RfcEmisorCtaOrd;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                if (pago.NomBancoOrdExt != "" || pago.CtaOrdenante != "")
                {
                    paso = "NomBancoOrdExt= "+pago.NomBancoOrdExt + "    CtaOrdenante= "+pago.CtaOrdenante;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                if (pago.RfcEmisorCtaBen != "" || pago.CtaBeneficiario != "")
                {
                    paso = "RfcEmisorCtaBen= " + pago.RfcEmisorCtaBen + "   CtaBeneficiario= " + pago.CtaBeneficiario;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                if (pago.TipoCadPago != "" || pago.CertPago != "")
                {
                    paso = "TipoCadPago= " + pago.TipoCadPago + "   CertPago= " + pago.CertPago;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                if (pago.CadPago != "")
                {
                    paso = "CadPago= " + pago.CadPago;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                if (pago.SelloPago != "")
                {
                    paso = "SelloPago= " + pago.SelloPago;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                }
                // Each related document gets five lines: id, series and folio, currency with rate,
                // payment method with installment number, and the previous, paid and outstanding
                // balances.
                foreach (eDoctoRelacionado xr in pago.listaDocRel)
                {
                    paso = "DoctoRelacionado    IdDocumento= " + xr.IdDocumento;
                    x1 = pf.pg_text(paso, 200, y7);
                    y7 += 30;
                    paso = "Serie= " + xr.Serie + "   Folio=" + xr.Folio;
                    x1 = pf.pg_text(paso, 300, y7);
                    y7 += 30;
                    paso = "Moneda= " + xr.MonedaDR+"   TipoCambio= "+ xr.TipoCambioDR;
                    x1 = pf.pg_text(paso, 300, y7);
                    y7 += 30;
                    paso = "MetodoDePago= " + xr.MetodoDePagoDR+"   NumParcialidad= "+xr.NumParcialidad;
                    x1 = pf.pg_text(paso, 300, y7);
                    y7 += 30;
                    paso = "ImpSaldoAnt= " + xr.ImpSaldoAnt + "   ImpPagado= " + xr.ImpPagado +
                        "   ImpSaldoInsoluto= " + xr.ImpSaldoInsoluto;
                    x1 = pf.pg_text(paso, 300, y7);
                    y7 += 30;
                }
                shot++;
            }
            // One page check with an 80-unit margin follows the whole payment list.
            brincapag(pf, 80, ref y7, y_ini, y_fin);

            y7 += 50;
            int y8 = y7 + 50;

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text("Cadena Original del Complemento de Certificacion Digital del SAT:",60,y7);
            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            y7 += 40;
            // As in crea_pdf, an empty stamp chain is built by R.gen_cadena_tim11 and stored on
            // c1.
            if (c1.cadena_timbre == "")
            {
                c1.cadena_timbre = R.gen_cadena_tim11(c1.uuid, c1.fecha_timbre, c1.rfcPAC, c1.sello_orig, c1.serie_sat, c1.sello_sat, c1.leyendaTim);
            }
            x1 = pf.pg_text_c(c1.cadena_timbre, 60, y7, 1450);
            y7 += 40 * x1;

            x1 = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            x1 = pf.pg_text("Sello CFDI:", 60, y7);
            y7 += 40;
            x1 = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            x1 = pf.pg_text_c(c1.sello_orig, 60, y7, 1450);
            y7 += 40 * x1;

            paso = c1.sello_orig;
            if (paso.Length > 8) paso = paso.Substring(paso.Length - 8);
            string codbarra = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id="
                            + c1.uuid + "&re="
                            + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + c1.total.ToString()
                            + "&fe=" + paso;
             try
            {
                brincapag(pf, 400, ref y7, y_ini, y_fin);
                // The QR code is 130 by 130 at x 1700, 500 units below y8.
                paso = pf.pdf_doc.barcode2("QR", "BLACK", 1700, y8 + 500, 130, 130, codbarra);
                if (paso != "") return "Error Codigo Barra = " + paso + "  y=" + y7.ToString() + "  y8=" + y6.ToString();
            }
            catch (Exception e)
            {
                return "Error QR barcode=" + codbarra + "\n" + e.ToString();
            }

            x1 = pf.pg_pagina();
            return "";
        }
    
    }
}
