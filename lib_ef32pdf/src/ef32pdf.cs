/*
 * Turns an eComprobante into PDF bytes. crea_pdf opens a Pdf_imp on a memory stream and draws
 * either the receipt layout of imp_nomina12, when nominas12 has items, or the invoice layout. It
 * then prints the document into buf and returns empty text, or returns an error text with buf left
 * null. The invoice layout flows downward through emisor and timbre box, payment data, receptor,
 * optional payroll or notary blocks, the concept table, totals, QR, tax detail, amount in words
 * and seals. The current y is carried throughout, and brincapag is called before blocks that need
 * room. pag is shared state: crea_pdf resets it, page breaks raise it, and prt_tit prints it.
 */
using System;
using System.IO;
using System.Collections.Generic;

using lib_r;
using lib_q;
using lib_pdf;
using lib_ef32;
using lib_complemento;

namespace lib_ef32pdf
{
    public partial class ef32pdf
    {
        /// <summary>
        /// Current page number printed by prt_tit. crea_pdf resets it to 1, and every page break,
        /// through brincapag or the concept-table break, adds one. It is shared by all calls on the
        /// same instance.
        /// </summary>
        private int pag = 0;
        /// <summary>
        /// Controls payroll concept output. With N, the default, a comprobante with Nomina11
        /// records skips the concept table and totals. With U, percepcion types 40–42 and concepts
        /// whose description contains "Percepcion 41 " or "Percepcion 42 " are hidden. Any other
        /// value prints everything.
        /// </summary>
        public String nom_conceptos = "N";
 

        /// <summary>
        /// The shorter overloads fill in defaults: y limits of 10 and 2700, no frame around the
        /// emisor, and not cancelled.
        /// </summary>
        public String crea_pdf(eComprobante c1, out byte[] buf, byte[] logo, string ext_logo)
        {
            Boolean recuadro = false;
            Boolean cancelada = false;
            return crea_pdf(c1, out buf, logo, ext_logo, 10, 2700, recuadro, cancelada);
        }
        public String crea_pdf(eComprobante c1, out byte[] buf, byte[] logo, string ext_logo, int y_ini, int y_fin)
        {
            Boolean recuadro = false;
            Boolean cancelada = false;
            return crea_pdf(c1, out buf, logo, ext_logo, y_ini, y_fin, recuadro, cancelada);
        }
        public String crea_pdf(eComprobante c1, out byte[] buf, byte[] logo, string ext_logo, int y_ini, int y_fin, Boolean recuadro)
        {
            Boolean cancelada = false;
            return crea_pdf(c1, out buf, logo, ext_logo, y_ini, y_fin, recuadro, cancelada);
        }
        /// <summary>
        /// Full entry point. buf stays null unless the document is printed. It returns empty text
        /// on success, otherwise an error message. Exceptions from drawing are reported with the
        /// last step stored in paso, so the message shows how far the layout got.
        /// </summary>
        public String crea_pdf(eComprobante c1, out byte[] buf, byte[] logo, string ext_logo, int y_ini, int y_fin, Boolean recuadro, Boolean cancelada)
        {
            buf = null;
            String msg = ""; 
            String paso = "1";
            // Zero limits fall back to the same defaults the shorter overloads pass, 10 and 2700.
            if (y_ini == 0) y_ini = 10;
            if (y_fin == 0) y_fin = 2700;
            try
            {
                MemoryStream ms_pdf = new MemoryStream();
                Pdf_imp pf = new Pdf_imp();
                try
                {
                    // A negative pg_open result or an exception while opening ends the call before
                    // anything is drawn.
                    if (pf.pg_open(ms_pdf, "PORTRAIT") < 0) return "Error abrir PDF";
                }
                catch (System.Exception ex1)
                {
                    return "Error open PDF   error=" + ex1.ToString();
                }
                int y = 0;
                int retval = 0;

                // The UUID is stored back upper-cased and trimmed, so the printed Folio Fiscal and
                // the QR id use the same form.
                c1.uuid = c1.uuid.ToUpper().Trim();
                pag = 1;

                // A comprobante with Nomina12 records uses only the receipt layout. The invoice
                // branch below is skipped, and control goes straight to printing the document.
                if (c1.nominas12 != null && c1.nominas12.Count > 0)
                {
                    msg = this.imp_nomina12(pf, c1, cancelada, logo, ext_logo);
                    if (msg != "") return msg;
                }
                else
                {
                // Imprimir Factura
                int logoloc = 1450;
                // With a logo, the emisor text is limited to x 680 so it wraps before the logo at
                // 700–1200. Without one, it may run to 1450. A negative image result ends the call
                // with its code.
                if (logo != null && logo.Length > 0)
                {
                    retval = pf.pg_image4(logo, 700, 20, 1200, 300, ext_logo);
                    if (retval < 0) return "Error " + retval.ToString();
                    logoloc = 680;
                }
                y = prt_tit(pf, y_ini, y_fin);
                if (recuadro) y = y + 5;
                // y_tit keeps the height where the emisor block started. The timbre box on the
                // right is drawn later at this same height.
                int y_tit = y;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Emisor:", 60, y);
                y = this.prt_domicilio(pf, 65, y + 40, logoloc, "EMISOR", c1.emisor_nom, c1.emisor_rfc, c1.emisor_dom1);
                // The Expedido en address prints only when emisor_dom2 exists and has a street.
                // The municipio is added only when it differs from the localidad.
                if (c1.emisor_dom2 != null && c1.emisor_dom2.calle != "")
                {
                    int y2 = y;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Expedido en:", 65, y2);
                    y2 = y2 + 30;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                    msg = c1.emisor_dom2.calle + " " + c1.emisor_dom2.noExterior;
                    if (c1.emisor_dom2.noInterior != "") msg = msg + "  Interior " + c1.emisor_dom2.noInterior;
                    if (c1.emisor_dom2.colonia != "") msg = msg + "  Colonia " + c1.emisor_dom2.colonia;
                    retval = pf.pg_text_c(msg, 65, y2, logoloc);
                    y2 = y2 + (25 * retval);
                    if (c1.emisor_dom2.referencia != "")
                    {
                        retval = pf.pg_text_c(c1.emisor_dom2.referencia, 65, y2, logoloc);
                        y2 = y2 + (25 * retval);
                    }
                    msg = c1.emisor_dom2.localidad;
                    if (c1.emisor_dom2.localidad != c1.emisor_dom2.municipio) msg = msg + "  Municipio " + c1.emisor_dom2.municipio;
                    msg = msg + "  " + c1.emisor_dom2.estado + "  " + c1.emisor_dom2.cp + "  " + c1.emisor_dom2.pais;
                    if (msg != "")
                    {
                        retval = pf.pg_text_c(msg, 65, y2, logoloc);
                        y2 = y2 + (25 * retval);
                    }
                    y = y2;
                }
                // The optional frame spans x 61 to logoloc and y 60 to the end of the emisor text.
                // A 6-unit gap follows it.
                if (recuadro)
                {
                    retval = pf.pg_box2(61, 60, logoloc, y, 3, "BLACK");
                    y = y + 6;
                }

                // Title rules: egreso gives EGRESO, which becomes RECIBO DE NOMINA when payroll
                // records exist. Regimen 4 or 9 (04 or 09) leaves the title empty. For other
                // documents tipo_fact can replace the title. Codes that only break, and unknown
                // codes, keep FACTURA or EGRESO.
                paso = "2";
                msg = "FACTURA";
                Boolean es_nomina = false;
                if (c1.tipo == "egreso")
                {
                    msg = "EGRESO";
                    if (c1.nominas != null && c1.nominas.Count > 0)
                    {
                        msg = "RECIBO DE NOMINA";
                        if (c1.nominas[0].TipoRegimen == "4" || c1.nominas[0].TipoRegimen == "9") msg = "";
                        es_nomina = true;
                    }
                    else if (c1.nominas12 != null && c1.nominas12.Count > 0)
                    {
                        msg = "RECIBO DE NOMINA";
                        if (c1.nominas12[0].TipoRegimen == "04" || c1.nominas12[0].TipoRegimen == "09") msg = "";
                        es_nomina = true;
                    }
                }
                if (!es_nomina)
                {
                    switch (c1.tipo_fact)
                    {
                        case "HONORARIOS":
                            msg = "RECIBO DE HONORARIOS"; break;
                        case "NC":
                            msg = "NOTA DE CREDITO"; break;
                        case "NOTACREDITO":
                            msg = "NOTA DE CREDITO"; break;
                        case "ARRENDA2":
                            msg = "FACTURA"; break;
                        case "ARRENDA":
                            msg = "RECIBO DE ARRENDAMIENTO"; break;
                        case "NOMINA":
                            msg = "RECIBO DE NOMINA"; break;
                        case "DONAT":
                            msg = "RECIBO DE DONATIVOS"; break;
                        case "CFDI":
                            msg = "RECIBO"; break;
                        case "PAGO":
                            msg = "RECIBO DE PAGO"; break;
                        case "NOTACARGO":
                            msg = "NOTA DE CARGO"; break;
                        case "COLEGIATURA":
                            break;
                        case "AUTOS":
                            break;
                        case "IVA5":
                            break;
                        case "OTRO":
                            break;
                        case "PROD":
                            break;
                        case "SERV":
                            break;
                    }
                }

                // The timbre box covers x 1500–2100 from y_tit down 360 units. It holds the
                // heading, the title and four label/value pairs spaced 40 apart.
                retval = pf.pg_box2(1500, y_tit, 2100, y_tit + 360, 2, "NEGRO");
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Comprobante Fiscal Digital a Traves de Internet", 1510, y_tit + 22);
                int x3 = 1800;
                // The title is shifted left by 8 units per character beyond 7. FACTURA (7) starts
                // at 1800, RECIBO DE NOMINA (16) at 1728, and an empty title gives 1856.
                int j = msg.Length - 7;
                x3 = x3 - (j * 8);
                retval = pf.pg_text(msg, x3, y_tit + 60);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text("Folio Fiscal", 1510, y_tit + 100);
                retval = pf.pg_text("No. Serie de Certificado de Sello Digital del SAT", 1510, y_tit + 180);
                retval = pf.pg_text("Fecha y Hora de Certificacion", 1510, y_tit + 260);
                retval = pf.pg_text("Tipo CFDI:", 1510, y_tit + 340);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                retval = pf.pg_text(c1.uuid, 1510, y_tit + 140);
                retval = pf.pg_text(c1.serie_sat, 1510, y_tit + 220);
                retval = pf.pg_text(Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss"), 1510, y_tit + 300);
                // Tipo CFDI shows c1.tipo, with the cancellation note appended when cancelada is
                // true.
                msg = c1.tipo;
                if (cancelada) msg = msg + "  Cancelada en SAT";
                retval = pf.pg_text(msg, 1800, y_tit + 340);

                paso = "3";

                // y is pushed below the 360-tall timbre box plus a 20-unit margin, then 10 more.
                // The rows that follow never overlap the box, even after a short emisor block.
                if (y < (y_tit + 380)) y = y_tit + 380;
                y = y + 10;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Regimen Fiscal:", 60, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text(c1.regimen, 390, y);
                y = y + 35;
                // y3 runs a second column at x 850 that starts level with Lugar Expedicion, while
                // y continues the left column.
                int y3 = y;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Lugar Expedicion:", 60, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text_c(c1.lugar_exp, 390, y, 800);
                // Each wrapped line of the place adds 35. A non-positive count adds nothing, so
                // the next row then shares its line.
                if (retval > 0) retval = retval * 35;
                else retval = 0;
                y = y + retval;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Fecha y Hora de Emision:", 60, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                msg = Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss");
                retval = pf.pg_text(msg, 390, y);
                y = y + 35;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Forma de Pago:", 60, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text(c1.forma_pago, 390, y);
                y = y + 35;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Condiciones de Pago:", 850, y3);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text(c1.cond_pago, 1130, y3);
                y3 = y3 + 35;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Metodo de Pago:", 850, y3);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                msg = c1.metodo_pago;
                // Known payment-method codes get a description. Any other value, empty included,
                // prints as given.
                switch (msg)
                {
                    case "01":
                        msg = "01-Efectivo";
                        break;
                    case "02":
                        msg = "02-Cheque nominativo";
                        break;
                    case "03":
                        msg = "03-Transferencia electrónica de fondos";
                        break;
                    case "04":
                        msg = "04-Tarjeta de Crédito";
                        break;
                    case "05":
                        msg = "05-Monedero Electrónico";
                        break;
                    case "06":
                        msg = "06-Dinero electrónico";
                        break;
                    case "08":
                        msg = "08-Vales de despensa";
                        break;
                    case "28":
                        msg = "28-Tarjeta de Débito";
                        break;
                    case "29":
                        msg = "29-Tarjeta de Servicio";
                        break;
                    case "99":
                        msg = "99-Otros";
                        break;
                    case "NA":
                        msg = "NA-No Aplica";
                        break;
                }
                retval = pf.pg_text(msg, 1130, y3);
                y3 = y3 + 35;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Numero Cuenta Pago:", 850, y3);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text(c1.num_cta_pago, 1130, y3);

                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                // Gray band 90 tall with the labels. The values row is drawn 85 below its top, and
                // the certificate label takes two lines.
                retval = pf.pg_box(60, y, 2100, y + 90, 2, "GRIS");
                retval = pf.pg_text("Fecha Expedicion", 70, y + 22);
                retval = pf.pg_text("Serie y Folio", 500, y + 22);
                retval = pf.pg_text("No. Certificado de Sello", 900, y + 19);
                retval = pf.pg_text("Digital del Emisor", 900, y + 45);
                retval = pf.pg_text("Moneda", 1400, y + 22);
                retval = pf.pg_text("Tipo Cambio", 1800, y + 22);
                y = y + 85;
                paso = "4";
                retval = pf.pg_text(Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss"), 70, y);
                retval = pf.pg_text(c1.num_cert, 900, y);
                retval = pf.pg_text(c1.moneda, 1400, y);
                // The exchange rate is printed only when it is above zero.
                if (c1.tipo_cambio > 0) retval = pf.pg_text(c1.tipo_cambio.ToString(), 1800, y);
                // Serie and folio are drawn larger, and the font then returns to 7 normal for the
                // rows that follow.
                retval = pf.pg_font("Arial", 9, "NEGRO", "", "B");
                retval = pf.pg_text(c1.serie + " " + c1.folio, 500, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                paso = "5";
                y = y + 40;
                // With a receptor address the block goes through prt_domicilio. Otherwise only the
                // RFC and the name are printed.
                if (c1.receptor_dom != null)
                {
                    if (c1.receptor_nom == null) c1.receptor_nom = "";
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Receptor:", 60, y);
                    y = this.prt_domicilio(pf, 200, y, 2000, "Facturar a", c1.receptor_nom, c1.receptor_rfc, c1.receptor_dom);
                    y = y + 20;
                }
                else
                {
                    retval = pf.pg_font("Arial", 8, "NEGRO", "", "B");


                    retval = pf.pg_text(c1.receptor_rfc, 200, y);
                    y = y + 32;

                    if (c1.receptor_nom != null)
                    {
                        if (c1.receptor_nom != "")
                        {
                            // The first character of the name is upper-cased and written back to
                            // c1.receptor_nom, so the change stays on the comprobante.
                            c1.receptor_nom = c1.receptor_nom[0].ToString().ToUpper() + c1.receptor_nom.Substring(1);
                        }
                    }

                    if (c1.receptor_nom != null && c1.receptor_nom != "")
                    {
                        retval = pf.pg_text_c(c1.receptor_nom, 200, y, 2000);
                        y = y + (40 * retval);
                    }
                }
                paso = "6";
                int y6 = 0;
                int y7 = 0;

                // The remision block appears when any of its three fields is non-empty. It uses
                // the same box geometry as the payroll header.
                if (c1.remision != "" || c1.vendedor != "" || c1.ord_compra != "")
                {
                    y = y + 10;
                    y6 = y - 30;
                    retval = pf.pg_box(65, y6, 2100, y6 + 80, 2, "GRIS");
                    y = y + 1;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                    retval = pf.pg_text("Remision", 80, y);
                    retval = pf.pg_text("Vendedor", 360, y);
                    retval = pf.pg_text("Orden de Compra", 700, y);
                    y = y + 32;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text(c1.remision, 80, y);
                    retval = pf.pg_text(c1.vendedor, 360, y);
                    retval = pf.pg_text(c1.ord_compra, 700, y);
                    y = y + 65;
                }
                // The lodging block appears only when noches is positive and shows the stored
                // strings as given.
                if (c1.noches > 0)
                {
                    y = y + 10;
                    y6 = y - 30;
                    pf.pg_box(65, y6, 2100, y6 + 80, 2, "GRIS");
                    y = y + 1;
                    pf.pg_font("Arial", 7, "NEGRO", "", "N");
                    pf.pg_text("Habitacion", 80, y);
                    pf.pg_text("Huesped", 360, y);
                    pf.pg_text("Reservacion", 700, y);
                    pf.pg_text("Entrada", 1100, y);
                    pf.pg_text("Salida", 1400, y);
                    y = y + 32;
                    pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    pf.pg_text(c1.habitacion, 80, y);
                    pf.pg_text(c1.huesped, 360, y);
                    pf.pg_text(c1.reservacion, 700, y);
                    pf.pg_text(c1.fecha_entrada, 1100, y);
                    pf.pg_text(c1.fecha_salida, 1400, y);
                    y = y + 65;
                }

                // The price picture defaults to four decimals. It drops to two when every unit
                // price is a whole number of cents.
                string format = "zz,zzz,zzz.9999";

                y7 = y - 30;
                Boolean salta_conceptos = false;
                // Each Nomina11 record is drawn before the concept table, 65 units apart. y7
                // follows the last one.
                if (c1.nominas != null && c1.nominas.Count > 0)
                {
                    foreach (Nomina11 nom8 in c1.nominas)
                    {
                        this.imp_nomina(pf, c1, nom8, ref y, y_ini, y_fin);
                        y = y + 65;
                    }
                    y7 = y - 20;
                    if (this.nom_conceptos == "N")
                    {
                        salta_conceptos = true;
                    }
                }
                string str = "";
                if (!salta_conceptos)
                {
                    // The notary block is drawn only when concepts are not skipped, and it comes
                    // before the table header.
                    if (c1.notario != null)
                    {
                        this.imp_notario(pf, c1, ref y, y_ini, y_fin);
                        y = y + 65;
                    }

                    // y7 is the top of the concept table. The column separators are later drawn
                    // from here down to the last row.
                    y7 = y - 30;

                    this.prt_tit_concepto(pf, y7, ref y);
     

                    paso = "7";
                    y = y + 10;
                    int k = 0;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                    Decimal k1 = 0;
                    // A price needs four decimals when valor_unit × 100 has a fraction. 12.34
                    // gives 1234, equal to its truncation, while 12.345 gives 1234.5, which sets k
                    // to 1. The chosen picture formats the importe column too.
                    foreach (eConcepto con in c1.conceptos)
                    {
                        k1 = Math.Truncate(con.valor_unit * 100);
                        if (k1 != (con.valor_unit * 100)) k = 1;
                    }
                    if (k == 0) format = "zzzzz,zzz.99";
                    int x;
                    string str1 = "";
                    foreach (eConcepto con in c1.conceptos)
                    {
                        // U hides concepts by their description text, independent of the
                        // percepcion types filtered in imp_nomina.
                        if (nom_conceptos=="U")
                        {
                            if (con.descripcion.Contains("Percepcion 41 ")) continue;
                            if (con.descripcion.Contains("Percepcion 42 ")) continue;
                        }
                        // Each cell wraps within its column and returns its line count. The
                        // cantidad count seeds k, the row height in lines.
                        k = pf.pg_text_c(con.cantidad.ToString(), 80, y, 200);
                        int x1 = pf.pg_text_c(con.um, 210, y, 350);
                        msg = con.identificacion;
                        if (msg != "") msg += "  ";
                        msg += con.descripcion;
                        if (con.predial != "") msg = msg + " Cuenta Predial: " + con.predial;
                        int x2 = pf.pg_text_c(msg, 370, y, 1450);
                        str1 = Q.editn(con.valor_unit, format);
                        x = pf.pg_text_d(str1, 1520, y, 1800);
                        int x4 = pf.pg_text_d(Q.editn(con.importe, format), 1810, y, 2050);
                        // The row height is taken from the tallest wrapped cell among unit,
                        // description, unit price and amount.
                        if (x1 > k) k = x1;
                        if (x2 > k) k = x2;
                        if (x > k) k = x;
                        if (x4 > k) k = x4;
                        y = y + (35 * k);
                        // When less than 70 units would remain above y_fin, the current table
                        // segment is closed with its bottom and column lines. A new page then
                        // starts, and the table header is repeated before the next row.
                        if ((y + 70) > y_fin)
                        {
                            pf.pg_line(65, y - 30, 2100, y - 30, 2, "BLACK");
                            pf.pg_line(205, y7, 205, y - 30, 2, "BLACK");
                            pf.pg_line(355, y7, 355, y - 30, 2, "BLACK");
                            pf.pg_line(1505, y7, 1505, y - 30, 2, "BLACK");
                            pf.pg_line(1805, y7, 1805, y - 30, 2, "BLACK");
                            pf.pg_pagina();
                            pag = pag + 1;
                            y = this.prt_tit(pf, y_ini, y_fin);
                            y7 = y - 30;
                            prt_tit_concepto(pf, y7, ref y);
                            y = y + 10;
                            retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                        }
                        // A negative description result triggers a fallback. Identification and
                        // description are split into pieces of about 80 characters with parte_desc
                        // and written line by line, each with the same page check.
                        if (x2 < 0)
                        {
                            List<string> lista_desc = this.parte_desc(con.identificacion + "  " + con.descripcion, 80);
                            if (lista_desc != null && lista_desc.Count > 0)
                            {
                                x = 0;
                                foreach (string dd1 in lista_desc)
                                {
                                    x2 = pf.pg_text_c(dd1, 370, y, 1500);
                                    y = y + (35 * x2);
                                    if ((y + 70) > y_fin)
                                    {
                                        pf.pg_line(65, y - 30, 2100, y - 30, 2, "BLACK");
                                        pf.pg_line(205, y7, 205, y - 30, 2, "BLACK");
                                        pf.pg_line(355, y7, 355, y - 30, 2, "BLACK");
                                        pf.pg_line(1505, y7, 1505, y - 30, 2, "BLACK");
                                        pf.pg_line(1805, y7, 1805, y - 30, 2, "BLACK");
                                        pf.pg_pagina();
                                        pag = pag + 1;
                                        y = this.prt_tit(pf, y_ini, y_fin);
                                        y7 = y - 30;
                                        prt_tit_concepto(pf, y7, ref y);
                                        y = y + 10;
                                        retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                                    }
                                }
                            }
                        }
                        // Vehicle, school and third-party complements are turned into text by
                        // CC.txt and written under the row, at 35 units per wrapped line.
                        if (con.veh != null)
                        {
                            str = CC.txt(con.veh);
                            x2 = pf.pg_text_c(str, 370, y, 1500);
                            y = y + (35 * x2);
                        }
                        if (con.l_edu != null && con.l_edu.Count > 0)
                        {
                            str = CC.txt(con.l_edu);
                            x2 = pf.pg_text_c(str, 370, y, 1500);
                            y = y + (35 * x2);
                        }
                        if (con.terceros != null)
                        {
                            str = CC.txt(con.terceros);
                            x2 = pf.pg_text_c(str, 370, y, 1500);
                            y = y + (35 * x2);
                        }
                    }
                    paso = "8";
                    // The last table segment gets its bottom line and its column separators,
                    // placed at the same x values as in the mid-table page break.
                    pf.pg_line(65, y - 30, 2100, y - 30, 2, "BLACK");
                    pf.pg_line(205, y7, 205, y - 30, 2, "BLACK");
                    pf.pg_line(355, y7, 355, y - 30, 2, "BLACK");
                    pf.pg_line(1505, y7, 1505, y - 30, 2, "BLACK");
                    pf.pg_line(1805, y7, 1805, y - 30, 2, "BLACK");
                    y = y + 10;
                    paso = "9";
                    // 160 units are reserved for the totals column. y7 then marks its top, where
                    // the tax detail text will start beside it.
                    this.brincapag(pf, 160, ref y, y_ini, y_fin);
                    y7 = y;
                    format = "zzz,zzz,zzz.99";
                    y = prt1(pf, "Subtotal", "$" + Q.editn(c1.subtotal, format), 1500, 1810, y);
                    if (c1.descuento > 0)
                    {
                        y = prt1(pf, "Descuento", "$" + Q.editn(c1.descuento, format), 1500, 1810, y);
                    }
                    // k3 sums retentions: retained IVA and ISR plus local taxes of tipo R. k4 sums
                    // transferred taxes plus the other local taxes. Example: IVA 160.00 and a
                    // local non-R 20.00 give k4 180.00, and retentions 10.67 + 10.00 plus a local
                    // R 5.00 give k3 25.67.
                    Decimal k3 = c1.iva_reten + c1.isr_reten;
                    Boolean flag_iva = false;
                    Decimal k4 = 0;
                    Decimal k5 = 0;
                    foreach (eImpuestosTras impTras in c1.impuestos)
                    {
                        k4 = k4 + impTras.importe;
                        if (impTras.clave == "IVA")
                        {
                            k5 = impTras.tasa;
                            flag_iva = true;
                        }
                    }
                    if (c1.implocal != null)
                    {
                        foreach (eIMPLocal lloc in c1.implocal)
                        {
                            if (lloc.tipo == "R")
                                k3 = k3 + lloc.importe;
                            else
                                k4 = k4 + lloc.importe;
                        }
                    }
                    // IVA Exento shows only when nothing was transferred and no IVA entry exists.
                    // An IVA entry with a zero amount still prints Impuesto Trasladados as zero.
                    if (k4 == 0 && !flag_iva)
                    {
                        y = prt1(pf, "IVA Exento", "", 1500, 1810, y);
                    }
                    else
                    {
                        y = prt1(pf, "Impuesto Trasladados", "$" + Q.editn(k4, format), 1500, 1810, y);
                    }
                    // The retenciones line appears only when their sum is positive. The total is
                    // always the stored c1.total.
                    if (k3 > 0)
                    {
                        y = prt1(pf, "Retenciones", "$" + Q.editn(k3, format), 1500, 1810, y);
                    }
                    y = prt1(pf, "Total", "$" + Q.editn(c1.total, format), 1500, 1810, y);
                }
                // x8 anchors the QR, which is drawn 500 units below it.
                int x8 = y;
                paso = "10";
                string str8 = "?re=" + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + Q.editn(c1.total, "9(10).999999") + "&id=" + c1.uuid.ToUpper();
                try
                {
                    // Needs 400 units of room. After a page break y is smaller than x8, so the QR
                    // anchor and y7 move to the top of the new page.
                    this.brincapag(pf, 400, ref y, y_ini, y_fin);
                    if (y < x8)
                    {
                        x8 = y;
                        y7 = y;
                    }
                    // If the QR (placed 500 units below x8) would fall into the bottom 600 units
                    // of the page, a new page is started and the QR area moves to its top.
                    if ((x8 + 500) > (y_fin - 600))
                    {
                        // Passing y_fin as the needed room turns the test into y + y_fin > y_fin.
                        // That is true for any positive y, so this always starts a new page.
                        this.brincapag(pf, y_fin, ref y, y_ini, y_fin);
                        x8 = y;
                        y7 = y;
                    }
                    // The QR is 130 × 130 at x 1700. A non-empty result from barcode2 ends the
                    // call with both positions in the message.
                    msg = pf.pdf_doc.barcode2("QR", "BLACK", 1700, x8 + 500, 130, 130, str8);
                    if (msg != "") return "Error Codigo Barra = " + msg + "  y=" + y.ToString() + "  y8=" + x8.ToString();
                }
                catch (System.Exception ex2)
                {
                    return "Error QR barcode=" + str8 + "\n" + ex2.ToString();
                }
                if (c1.nominas12 != null && c1.nominas12.Count > 0)
                {
                    y = y + 200;
                }
                else
                {
                    paso = "11";
                    // Tax detail starts at y7 + 20, beside the totals column rather than below it.
                    // It wraps at 1400 so it stays left of the totals and the QR.
                    y = y7 + 20;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                    msg = "";
                    if (c1.iva_reten > 0)
                    {
                        msg = msg + "IVA Retenido  $" + Q.editn(c1.iva_reten, "zzzzz,zzz.99");
                        msg = msg + " (impuesto retenido de conformidad con la ley del iva)\n";
                    }
                    if (c1.isr_reten > 0)
                    {
                        msg = msg + "ISR Retenido  $" + Q.editn(c1.isr_reten, "zzzzz,zzz.99") + "\n";
                    }
                    // Each transferred tax prints its code, rate and amount on its own line. Local
                    // taxes follow, with retentions labeled as such.
                    foreach (eImpuestosTras impTras in c1.impuestos)
                    {
                        msg = msg + impTras.clave + "   " + impTras.tasa + "%  $" + Q.editn(impTras.importe, "zzzzz,zzz.99") + "\n";
                    }
                    if (c1.implocal != null)
                    {
                        foreach (eIMPLocal lloc in c1.implocal)
                        {
                            if (lloc.tipo == "R")
                                msg = msg + "Retencion:  " + lloc.clave + "   $" + Q.editn(lloc.importe, "zzzzz,zzz.99") + "\n";
                            else
                                msg = msg + lloc.clave + "  " + lloc.tasa + "%  $" + Q.editn(lloc.importe, "zzzzz,zzz.99") + "\n";
                        }
                    }
                    if (msg != "")
                    {
                        retval = pf.pg_text_c(msg, 60, y, 1400);
                        y = y + (35 * retval);
                    }
                    string str2 = "";
                    string str3 = "";
                    // An empty or peso-like currency prints as Pesos with the M.N. suffix. Any
                    // other currency name goes into the words as given, with no suffix.
                    if (c1.moneda == "" || Q.dentro(c1.moneda.ToUpper(), "MXN,MN,M.N.,MXP,PESOS,PESOS MN,PESOS M.N."))
                    {
                        str2 = "Pesos";
                        str3 = "M.N.";
                    }
                    else
                    {
                        str2 = c1.moneda;
                    }
                    msg = Q.num_to_letter("E", str2, c1.total.ToString()) + " " + str3;
                    if (msg != "")
                    {
                        // Only the first character of the words is upper-cased. The rest stays as
                        // num_to_letter produced it.
                        str = msg.Substring(0, 1).ToUpper();
                        msg = str + msg.Substring(1);
                        // For Nomina11 comprobantes, the words are prefixed by the CFDI total and
                        // moved 40 units lower.
                        if (c1.nominas != null && c1.nominas.Count > 0)
                        {
                            msg = "Total del CFDI: " + Q.editn(c1.total, "zzzz,zzz.99") + "  " + msg;
                            y = y + 40;
                        }
                        retval = pf.pg_text_c(msg, 60, y, 1400);
                        y = y + (40 * retval);
                    }
                    // The discount reason shows only for comprobantes with no payroll records of
                    // either kind.
                    if (c1.desc_motivo != "")
                    {
                        if (c1.nominas != null && c1.nominas.Count > 0)
                        {
                        }
                        else
                        {
                            if (!(c1.nominas12 != null && c1.nominas12.Count > 0))
                            {
                                msg = "Motivo del Descuento: " + c1.desc_motivo;
                                retval = pf.pg_text(msg, 60, y);
                                y = y + 40;
                            }
                        }

                    }
                    paso = "12";
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);
                    String txt = "";
                    // General complement text from crea_txt_general is added only when the
                    // comprobante has no notary data and no Nomina11 records.
                    if (c1.notario == null)
                    {
                        if (c1.nominas == null || c1.nominas.Count <= 0)
                            txt = eComprobante.crea_txt_general(c1);
                    }
                    if (c1.observaciones != "" || txt != "")
                    {
                        // The observations box is at least 120 tall, through y4, even for one
                        // short line. It is drawn after its text so its bottom follows the wrapped
                        // height.
                        int y4 = y + 120;
                        int y5 = y;
                        y = y + 30;
                        retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        retval = pf.pg_text("Observaciones:", 70, y);
                        retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        y = y + 40;
                        msg = c1.observaciones;
                        if (msg != "") msg = msg + "\n";
                        msg = msg + txt;
                        retval = pf.pg_text_c(msg, 70, y, 1400);
                        y = y + (40 * retval);
                        if (y < y4) y = y4;
                        retval = pf.pg_box2(60, y5, 1470, y, 4, "NEGRO");

                        this.brincapag(pf, 80, ref y, y_ini, y_fin);
                    }
                }
                // Emisor seal, SAT seal and certification chain follow. Each wraps at 1450 with 40
                // units per line, and each has room checks around its heading.
                paso = "12b";
                y = y + 30;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                retval = pf.pg_text("Sello Digital del Emisor:", 60, y);
                this.brincapag(pf, 80, ref y, y_ini, y_fin);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                y = y + 35;
                retval = pf.pg_text_c(c1.sello_orig, 60, y, 1450);
                y = y + (40 * retval);
                paso = "13";
                this.brincapag(pf, 80, ref y, y_ini, y_fin);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                retval = pf.pg_text("Sello Digital del SAT:", 60, y);
                this.brincapag(pf, 80, ref y, y_ini, y_fin);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                y = y + 35;
                retval = pf.pg_text_c(c1.sello_sat, 60, y, 1450);
                y = y + (40 * retval);
                paso = "14";
                this.brincapag(pf, 80, ref y, y_ini, y_fin);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
                retval = pf.pg_text("Cadena Original del Complemento de Certificacion Digital del SAT:", 60, y);

                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                y = y + 40;
                // When the certification chain is missing it is rebuilt from the folio, stamp date,
                // the CFDI seal and the SAT certificate number, and stored back on the comprobante.
                if (c1.cadena_timbre == "") c1.cadena_timbre = R.gen_cadena_tim(c1.uuid, c1.fecha_timbre, c1.sello_orig, c1.serie_sat);
                retval = pf.pg_text_c(c1.cadena_timbre, 60, y, 1450);
                y = y + (40 * retval);

                paso = "15";
                this.brincapag(pf, 80, ref y, y_ini, y_fin);

                // This closes the last page of the invoice layout. The receipt layout already
                // closed its own pages.
                retval = pf.pg_pagina();
                }
                try
                {
                    // pg_print writes the document into ms_pdf, and the bytes are copied to buf
                    // before the stream is closed.
                    pf.pg_print();
                    buf = ms_pdf.ToArray();
                    ms_pdf.Close();
                    ms_pdf.Dispose();
                }
                catch (System.Exception ex3)
                {
                    return "Error cerrar PDF   error=" + ex3.ToString();
                }
            }
            catch (System.Exception ex4)
            {
                return "Error crear PDF paso=" + paso + "   " + ex4.ToString();
            }
            return "";
        }
        /// <summary>
        /// Draws the gray concept header band from y7 to y7 + 60 with one label per column, then
        /// moves y 50 units down to the first row. Unidad Medida is raised 12 units so its two
        /// wrapped lines fit inside the band.
        /// </summary>
        private void prt_tit_concepto(Pdf_imp pf, int y7, ref int y)
        {
            int retval = pf.pg_box(65, y7, 2100, y7 + 60, 2, "GRIS");
            y = y + 10;
            retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            retval = pf.pg_text_c("Cantidad", 80, y, 200);
            retval = pf.pg_text_c("Unidad Medida", 210, y - 12, 350);
            retval = pf.pg_text_c("Descripcion e Identificacion", 360, y, 1500);
            retval = pf.pg_text_c("Valor Unit.", 1510, y, 1800);
            retval = pf.pg_text_c("Importe", 1810, y, 2050);
            y = y + 40;
        }
        /// <summary>
        /// Writes one totals line, with the label and colon at x1 in normal weight and the value at
        /// x2 in bold, and returns y + 35 for the next line.
        /// </summary>
        private int prt1(Pdf_imp pf, String tit, String val, int x1, int x2, int y)
        {
            pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
            pf.pg_text(tit+":", x1, y);
            pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            pf.pg_text(val, x2, y);
            y = y + 35;
            return y;
        }
        private int prt_domicilio(Pdf_imp pf, int x, int y, int x2, String tit, String nom, String rfc, eDomicilio d1)
        {
            int y2 = 0;
            String msg = "";
            y2 = pf.pg_font("Arial", 8, "NEGRO", "", "B");
            y2 = pf.pg_text(rfc, x, y);
            y = y + 32;
            if (nom != null && nom != "")
            {
                nom = nom[0].ToString().ToUpper() + nom.Substring(1);
                y2 = pf.pg_text_c(nom, x, y, x2);
                y = y + (40 * y2);
            }
            y2 = pf.pg_font("Arial", 7, "NEGRO", "", "NORMAL");
            msg = d1.calle + " " + d1.noExterior;
            if (d1.noInterior != "") msg = msg + "  Interior " + d1.noInterior;
            if (d1.colonia != "") msg = msg + "  Colonia " + d1.colonia;
            y2 = pf.pg_text_c(msg, x, y, x2);
            y = y + (25 * y2);
            if (d1.referencia != "")
            {
                y2 = pf.pg_text_c(d1.referencia, x, y, x2);
                y = y + (25 * y2);
            }
            msg = d1.localidad;
            if (d1.localidad != d1.municipio) msg = msg + "  " + d1.municipio;
            msg = msg + "  " + d1.estado + "  " + d1.cp + "  " + d1.pais;
            if (msg != "")
            {
                y2 = pf.pg_text_c(msg, x, y, x2);
                y = y + (25 * y2);
            }
            y = y + 10;
            return y;

        }
        /// <summary>
        /// Starts a page's furniture: the page number at x 1900 on y_ini, and the fixed legend at y
        /// 2650 whatever the limits. It returns y_ini + 30 as the first free line.
        /// </summary>
        private int prt_tit(Pdf_imp pf, int y_ini, int y_fin)
        {
            int retval = 0;
            int y = 0;
            y = y_ini;
            retval = pf.pg_font("Arial", 6, "NEGRO", "", "NORMAL");
            retval = pf.pg_text("Pagina " + pag.ToString(), 1900, y);
            y = y + 30;
            retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            retval = pf.pg_text("Este documento es una representacion impresa de un CFDI", 200, 2650);
            return y;
        }
        /// <summary>
        /// Starts a new page when i more units would pass y_fin. Example with defaults: y 2650 and
        /// i 80 give 2730 &gt; 2700, so the page breaks, pag goes up by one and y becomes 40.
        /// </summary>
        private void brincapag(Pdf_imp pf, int i, ref int y, int y_ini, int y_fin)
        {
            if ((y + i) > y_fin)
            {
                pf.pg_pagina();
                pag++;
                y = prt_tit(pf, y_ini, y_fin);
            }
        }
        /// <summary>
        /// Splits text into lines of at most len1 + 1 characters. Each newline-separated part is
        /// kept whole when short enough. Otherwise it is cut at the last space before len1, or hard
        /// at len1 + 1 when no usable space exists. With len1 10, "hello world foo bar" gives
        /// "hello ", "world foo " and "bar".
        /// </summary>
        public List<String> parte_desc(string str, int len1)
        {
            int k1 = 0;
            int i1 = 0;
            String s1 = "";
            String s2 = "";
            string[] arr = str.Split('\n');
            List<String> list = new List<String>();

            for (int x = 0; x < arr.Length; x++)
            {

                s1 = arr[x];
                if (s1.Length <= len1)
                {
                    list.Add(s1);
                    continue;
                }
                while (true)
                {
                    if (s1 == "") break;
                    k1 = len1;
                    if (k1 >= s1.Length)
                    {
                        list.Add(s1);
                        break;
                    }
                    // The cut stays at len1 only when the character there is a space and the next
                    // one is a space or the end. Otherwise it moves back to the last space, unless
                    // that space is at index 0 or missing.
                    if (s1[k1] != ' ' || (k1 + 1 < s1.Length && s1[k1 + 1] != ' '))
                    {
                        i1 = s1.Substring(0, k1).LastIndexOf(' ');
                        if (i1 > 0)
                            k1 = i1;
                    }
                    // Each piece keeps its breaking character. Leading spaces are trimmed from the
                    // piece, and the same k1 + 1 characters are removed from what remains.
                    s2 = s1.Substring(0, k1 + 1);
                    while (true)
                    {
                        if (s2.Length <= 0) break;
                        if (s2[0] != ' ') break;
                        s2 = s2.Remove(0, 1);
                    }
                    list.Add(s2);
                    s1 = s1.Remove(0, k1 + 1);
                }

            }
            return list;
        }

    }
}
