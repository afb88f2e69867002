/*
 * Draws payroll and notary sections of a CFDI on a Pdf_imp page, using absolute coordinates where
 * x runs from about 60 to 2100 and y grows downward. imp_nomina and imp_notario work inside an
 * invoice that crea_pdf is already laying out: they take the current y by reference, draw their
 * rows and hand back the advanced y so the caller continues below them. imp_nomina12 instead
 * builds a complete receipt for each Nomina12 record on its own and closes every record with
 * pg_pagina. Page overflow goes through brincapag, which shares the pag counter with prt_tit so
 * each new page gets its number and footer.
 */
using System;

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
        /// Renders one Nomina11 record. It draws a gray header with identity fields, optional
        /// summary lines, percepciones and deducciones tables with their own totals, incapacidades,
        /// horas extra, the net amount in figures and words, and an optional receipt paragraph. y
        /// comes in as the next free line and goes out below the block. y_ini and y_fin are used
        /// only by brincapag to decide when a new page starts. From c1, only the emisor name is
        /// read, for the receipt text.
        /// </summary>
        private void imp_nomina(Pdf_imp pf, eComprobante c1, Nomina11 nom8, ref int y, int y_ini, int y_fin)
        {
            // Drawing results are stored in retval but never checked here, so a failed draw does
            // not stop the block.
            int retval = 0;
            String msg = "";
            // The box starts 30 above the label baseline and is 80 tall, so it holds both the
            // label row and the value row drawn 32 lower. Example: y arriving as 500 becomes 510,
            // the box spans 480 to 560, the labels sit at 511 and the values at 543.
            y = y + 10;
            int y10 = y - 30;
            retval = pf.pg_box(65, y10, 2100, y10 + 80, 2, "GRIS");
            y = y + 1;
            retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            retval = pf.pg_text("Num_Emp", 80, y);
            retval = pf.pg_text("Reg.Patronal", 270, y);
            retval = pf.pg_text("Num Seg.Social", 600, y);
            retval = pf.pg_text("Fecha Pago", 800, y);
            retval = pf.pg_text("Inicia", 1000, y);
            retval = pf.pg_text("Final", 1200, y);
            retval = pf.pg_text("Dias Pagados", 1400, y);
            retval = pf.pg_text("CURP", 1600, y);
            y = y + 32;
            retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            // Values use font 6 under the bold labels. Dates pass through Q.editf with the
            // aaaa-mm-dd picture, and NumDiasPagados uses its default ToString.
            retval = pf.pg_text(nom8.NumEmpleado, 80, y);
            retval = pf.pg_text(nom8.RegistroPatronal, 200, y);
            retval = pf.pg_text(nom8.NumSeguridadSocial, 600, y);
            retval = pf.pg_text(Q.editf(nom8.FechaPago, "aaaa-mm-dd"), 800, y);
            retval = pf.pg_text(Q.editf(nom8.FechaInicialPago, "aaaa-mm-dd"), 1000, y);
            retval = pf.pg_text(Q.editf(nom8.FechaFinalPago, "aaaa-mm-dd"), 1200, y);
            retval = pf.pg_text(nom8.NumDiasPagados.ToString(), 1400, y);
            retval = pf.pg_text(nom8.CURP, 1600, y);
            y = y + 40;
            msg = "";
            // An initial relationship date that formats as 1900-01-01 counts as no date and stays
            // out of the summary line.
            String date1 = Q.editf(nom8.FechaInicioRelLaboral, "aaaa-mm-dd");
            if (date1 != "1900-01-01")
            {
                msg = "Inicio Relacion=" + date1 + ", ";
            }
            // Each optional field joins the summary only when set: Antiguedad when above zero,
            // strings when not empty. Only the last part, Puesto, has no trailing separator, so
            // the line ends in ", " when Puesto is empty.
            if (nom8.Antiguedad > 0)
            {
                msg = msg + "Antiguedad=" + nom8.Antiguedad + ", ";
            }
            if (nom8.Departamento != "") msg = msg + "Departamento=" + nom8.Departamento + ", ";
            if (nom8.CLABE != "") msg = msg + "CLABE=" + nom8.CLABE + ", ";
            if (nom8.Banco != "") msg = msg + "Banco=" + nom8.Banco + ", ";
            if (nom8.Puesto != "") msg = msg + "Puesto=" + nom8.Puesto;
            // When nothing was collected, the summary row and its 30-unit advance are skipped
            // entirely.
            if (msg != "")
            {
                retval = pf.pg_text(msg, 80, y);
                y = y + 30;
            }
            // tp starts as the raw code, so a code outside the switch is printed as itself twice.
            // For example, TipoRegimen "11" gives "TipoRegimen=11  11,  ".
            String tp = nom8.TipoRegimen;
            switch (nom8.TipoRegimen)
            {
                case "1":
                    tp = "Asimilados a Salarios";
                    break;
                case "2":
                    tp = "Sueldos y Salarios";
                    break;
                case "3":
                    tp = "Jubilados";
                    break;
                case "4":
                    tp = "Pensionados";
                    break;
                case "5":
                    tp = "Asimilados a salarios, Miembros de las Sociedades Cooperativas de Producción";
                    break;
                case "6":
                    tp = "Asimilados a salarios, Integrantes de Sociedades y Asociaciones Civiles";
                    break;
                case "7":
                    tp = "Asimilados a salarios, Miembros de consejos directivos, de vigilancia, consultivos, honorarios a administradores, comisarios y gerentes generales";
                    break;
                case "8":
                    tp = "Asimilados a salarios, Actividad empresarial (comisionistas)";
                    break;
                case "9":
                    tp = "Asimilados a salarios, Honorarios asimilados a salarios";
                    break;
                case "10":
                    tp = "Asimilados a salarios, Ingresos acciones o títulos valor";
                    break;
            }
            msg = "TipoRegimen=" + nom8.TipoRegimen + "  " + tp + ",  ";
            retval = pf.pg_text(msg, 80, y);
            y = y + 30;

            // Needs 80 units of room. If y + 80 goes past y_fin, a new page starts and y restarts
            // just below its page-number line.
            this.brincapag(pf, 80, ref y, y_ini, y_fin);


            msg = "";
            // Contract, schedule, frequency, risk and salary values join the line only when
            // non-empty or above zero. The row is dropped when all of them are missing.
            if (nom8.TipoContrato != "")
                msg = msg + "TipoContrato=" + nom8.TipoContrato + ", ";
            if (nom8.TipoJornada != "") msg = msg + "TipoJornada=" + nom8.TipoJornada + ", ";
            if (nom8.PeriodicidadPago != "") msg = msg + "Periodicidad=" + nom8.PeriodicidadPago + ", ";
            if (nom8.RiesgoPuesto != "") msg = msg + "Riesgo=" + nom8.RiesgoPuesto + ", ";
            if (nom8.SalarioBaseCotApor > 0)
            {
                msg = msg + "SalarioBaseCotApor=" + nom8.SalarioBaseCotApor + ", ";
            }
            if (nom8.SalarioDiarioIntegrado > 0) msg = msg + "SalarioDiarioIntegrado=" + nom8.SalarioDiarioIntegrado;
            if (msg != "")
            {
                retval = pf.pg_text(msg, 80, y);
                y = y + 30;
            }

            this.brincapag(pf, 80, ref y, y_ini, y_fin);

            // total1 and total2 hold the gravado and exento sums of the current table and are
            // reset per table. total3 carries the net across tables: percepciones add to it and
            // deducciones subtract from it.
            Decimal total1 = 0;
            Decimal total2 = 0;
            Decimal total3 = 0;
            int x = 0;
            // The table, its heading and its total are drawn only when the list exists and has
            // items. Otherwise this side adds nothing to total3.
            if (nom8.percepciones != null && nom8.percepciones.Count > 0)
            {
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Percepciones:", 70, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text("Tipo", 370, y);
                retval = pf.pg_text("Clave", 500, y);
                retval = pf.pg_text("Concepto", 650, y);
                retval = pf.pg_text("ImporteGravado", 1200, y);
                retval = pf.pg_text("ImporteExento", 1400, y);
                y = y + 30;
                total1 = 0;
                total2 = 0;
                foreach (ePercepcion obj in nom8.percepciones)
                {
                    // With nom_conceptos set to U, percepcion types 40, 41 and 42 are left out of
                    // the rows and also out of the sums. The printed totals and the net therefore
                    // cover only the rows shown.
                    if (this.nom_conceptos == "U")
                    {
                        if (obj.TipoPercepcion == 40 || obj.TipoPercepcion == 41 || obj.TipoPercepcion == 42)
                            continue;
                    }

                    retval = pf.pg_text(Q.editn(obj.TipoPercepcion, "999"), 370, y);
                    retval = pf.pg_text(obj.Clave, 500, y);
                    // pg_text_c wraps the concept between x 650 and 1150, and its result is read
                    // as a line count. A concept that wraps to two or more lines gets one extra
                    // 30-unit step, however many lines it took.
                    x = pf.pg_text_c(obj.Concepto, 650, y, 1150); 
                    // Amounts go through Convert.ToDecimal before being formatted with the
                    // zzzz,zzz.99 picture. The same converted values feed the sums.
                    retval = pf.pg_text(Q.editn(Convert.ToDecimal(obj.ImporteGravado), "zzzz,zzz.99"), 1200, y);
                    retval = pf.pg_text(Q.editn(Convert.ToDecimal(obj.ImporteExento), "zzzz,zzz.99"), 1400, y);
                    y = y + 30;
                    if (x > 1) y = y + 30;
                    total1 += Convert.ToDecimal(obj.ImporteGravado);
                    total2 += Convert.ToDecimal(obj.ImporteExento);

                    // Room is checked after every row, so a long list carries on at the top of the
                    // next page without repeating the column labels.
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);

                }
                retval = pf.pg_text("Total Percepciones", 650, y);
                retval = pf.pg_text(Q.editn(total1, "zzzz,zzz.99"), 1200, y);
                retval = pf.pg_text(Q.editn(total2, "zzzz,zzz.99"), 1400, y);
                // Both gravado and exento amounts count toward the net. Example: 1,000.00 gravado
                // plus 200.00 exento adds 1,200.00 to total3.
                total3 += (total1 + total2);
                // A 50-unit step leaves a visible gap after the totals row before the next
                // section.
                y = y + 50;

                this.brincapag(pf, 80, ref y, y_ini, y_fin);


            }
            if (nom8.deducciones != null && nom8.deducciones.Count > 0)
            {
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Deducciones:", 70, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text("Tipo", 370, y);
                retval = pf.pg_text("Clave", 500, y);
                retval = pf.pg_text("Concepto", 650, y);
                retval = pf.pg_text("ImporteGravado", 1200, y);
                retval = pf.pg_text("ImporteExento", 1400, y);
                y = y + 30;
                total1 = 0;
                total2 = 0;
                foreach (eDeduccion obj in nom8.deducciones)
                {
                    retval = pf.pg_text(Q.editn(obj.TipoDeduccion, "999"), 370, y);
                    retval = pf.pg_text(obj.Clave, 500, y);
                    x = pf.pg_text_c(obj.Concepto, 650, y, 1150); 
                    retval = pf.pg_text(Q.editn(Convert.ToDecimal(obj.ImporteGravado), "zzzz,zzz.99"), 1200, y);
                    retval = pf.pg_text(Q.editn(Convert.ToDecimal(obj.ImporteExento), "zzzz,zzz.99"), 1400, y);
                    y = y + 30;
                    if (x > 1) y = y + 30;
                    total1 += Convert.ToDecimal(obj.ImporteGravado);
                    total2 += Convert.ToDecimal(obj.ImporteExento);

                    this.brincapag(pf, 80, ref y, y_ini, y_fin);

                }
                retval = pf.pg_text("Total Deducciones", 650, y);
                retval = pf.pg_text(Q.editn(total1, "zzzz,zzz.99"), 1200, y);
                retval = pf.pg_text(Q.editn(total2, "zzzz,zzz.99"), 1400, y);
                // Deductions take their gravado and exento sums out of total3. Continuing the
                // example, 150.00 gravado leaves a net of 1,050.00.
                total3 -= (total1 + total2);
                y = y + 50;

                this.brincapag(pf, 80, ref y, y_ini, y_fin);
            }

            // Incapacidad rows advance y without checking each row. The single room check runs
            // after the last one.
            if (nom8.incapacidades != null && nom8.incapacidades.Count > 0)
            {
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Incapacidades:", 70, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text("Tipo", 370, y);
                retval = pf.pg_text("Dias", 500, y);
                retval = pf.pg_text("Descuento", 650, y);
                y = y + 30;
                foreach (eIncapacidad inc8 in nom8.incapacidades)
                {
                    // The type uses the 999 picture, days use zzzz and the discount uses the money
                    // picture.
                    retval = pf.pg_text(Q.editn(inc8.TipoIncapacidad, "999"), 370, y);
                    retval = pf.pg_text(Q.editn(inc8.DiasIncapacidad, "zzzz"), 500, y);
                    retval = pf.pg_text(Q.editn(inc8.Descuento, "zzzz,zzz.99"), 650, y);
                    y = y + 30;
                }

                this.brincapag(pf, 80, ref y, y_ini, y_fin);
            }
            if (nom8.horas_extra != null && nom8.horas_extra.Count > 0)
            {
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Horas Extra:", 70, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text("Tipo", 370, y);
                retval = pf.pg_text("Dias", 500, y);
                retval = pf.pg_text("Num Horas", 650, y);
                retval = pf.pg_text("Importe", 900, y);
                y = y + 30;
                foreach (eHorasExtra hrs8 in nom8.horas_extra)
                {
                    // TipoHoras is printed as given, while days, hours and amount go through
                    // numeric pictures.
                    retval = pf.pg_text(hrs8.TipoHoras, 370, y);
                    retval = pf.pg_text(Q.editn(hrs8.Dias, "zzzz"), 500, y);
                    retval = pf.pg_text(Q.editn(hrs8.HorasExtra, "z,zzz"), 650, y);
                    retval = pf.pg_text(Q.editn(hrs8.ImportePagado, "zzzz,zzz.99"), 900, y);
                    y = y + 30;
                }
            }

            // This check sits outside the horas extra block, so it runs even when no overtime was
            // listed.
            this.brincapag(pf, 80, ref y, y_ini, y_fin);

            retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            String s7 = "Neto a Pagar esta Nomina: ";
            // Regimen codes 4 and 9 shorten the label to "Neto a Pagar: ". Every other code keeps
            // the longer wording.
            if (nom8.TipoRegimen == "4" || nom8.TipoRegimen == "9") s7 = "Neto a Pagar: ";
            retval = pf.pg_text(s7, 70, y);
            retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            // The words come from total3.ToString() with " M.N." appended. total3 is zero when
            // neither table was drawn, and then the figure and the words both show zero.
            String str1 = Q.num_to_letter("E", "pesos", total3.ToString()) + " M.N.";
            retval = pf.pg_text(Q.editn(total3, "$$$$$,$$$.99") + "  son: " + str1, 370, y);
            y = y + 35;

            // The receipt paragraph appears only when let_recibo has text. It states the record's
            // total_a_pagar, not the computed total3, and its embedded line breaks place the
            // worker name two lines below Atentamente.
            if (nom8.let_recibo != "")
            {
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                msg = "Recibi de " + c1.emisor_nom + "  la cantidad de " + Q.editn(nom8.total_a_pagar, "zzzz,zzz.99") + " por concepto de " + nom8.let_recibo + " y no se me adeuda nada de lo anterior.\nAtentamente\n\n" + nom8.nombre + "\n\n";
                retval = pf.pg_text_c(msg, 70, y, 1000);
                // pg_text_c returns the wrapped line count, and at 25 units per line that gives
                // the paragraph height. A six-line result moves y by 150.
                y = y + (25 * retval);
            }

            this.brincapag(pf, 80, ref y, y_ini, y_fin);

        }

        /// <summary>
        /// Renders c1.notario. It draws a gray header with notary and instrument data plus three
        /// formatted amounts, then one line for each property, each enajenante and each
        /// adquiriente. y comes in as the next free line and leaves below the last list. y_ini and
        /// y_fin are accepted, but this method makes no page check, so overflow is handled by the
        /// caller's later brincapag calls.
        /// </summary>
        private void imp_notario(Pdf_imp pf, eComprobante c1, ref int y, int y_ini, int y_fin)
        {
            int retval = 0;
            String msg = "";

            y = y + 10;
            int y10 = y - 30;
            // The box geometry matches the payroll header: 80 tall, starting 30 above the label
            // row, with values 32 below the labels.
            retval = pf.pg_box(65, y10, 2100, y10 + 80, 2, "GRIS");
            y = y + 1;
            retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
            retval = pf.pg_text("CURP Notario", 70, y);
            retval = pf.pg_text("Num Notaria", 350, y);
            retval = pf.pg_text("EntidadFederativa", 500, y);
            retval = pf.pg_text("Adscripcion", 750, y);
            retval = pf.pg_text("Instrumento Notarial", 900, y);
            retval = pf.pg_text("Fecha", 1250, y);
            retval = pf.pg_text("Subtotal", 1500, y);
            retval = pf.pg_text("IVA", 1700, y);
            retval = pf.pg_text("Monto Operacion", 1820, y);
            y = y + 32;
            retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
            retval = pf.pg_text(c1.notario.dn_CURP, 70, y);
            retval = pf.pg_text(c1.notario.dn_NumNotaria, 350, y);
            retval = pf.pg_text(c1.notario.dn_EntidadFederativa, 500, y);
            retval = pf.pg_text(c1.notario.dn_Adscripcion, 750, y);
            retval = pf.pg_text(c1.notario.do_NumInstrumentoNotarial, 900, y);
            retval = pf.pg_text(c1.notario.do_FechaInstNotarial, 1250, y);
            // pg_text_d places each formatted amount within the span from its x to its right
            // bound, such as 1400 to 1580 for Subtotal. The three amounts use the zzzzzz,zzz.99
            // picture.
            retval = pf.pg_text_d(Q.editn(c1.notario.do_Subtotal, "zzzzzz,zzz.99"), 1400, y, 1580);
            retval = pf.pg_text_d(Q.editn(c1.notario.do_IVA, "zzzzzz,zzz.99"), 1600, y, 1780);
            retval = pf.pg_text_d(Q.editn(c1.notario.do_MontoOperacion, "zzzzzz,zzz.99"), 1800, y, 2000);
            y = y + 40;
            retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
            retval = pf.pg_text("Inmuebles:", 150, y);
            y = y + 35;

            // Each property becomes a single line. Interior, colonia, localidad, referencia and
            // municipio are added only when non-empty. Type, street, exterior number, state,
            // postal code and country are always written, even when empty.
            foreach (eDescInmueble inm in c1.notario.lista_inmuebles)
            {
                msg = "Tipo: " + inm.TipoInmueble + "   " + inm.Calle + "  " + inm.NoExterior;
                if (inm.NoInterior != "")
                    msg = msg + "  Interior:" + inm.NoInterior;
                if (inm.Colonia != "")
                    msg = msg + "  Colonia: " + inm.Colonia;
                if (inm.Localidad != "")
                    msg = msg + "  " + inm.Localidad;
                if (inm.Referencia != "")
                    msg = msg + "  " + inm.Referencia;
                if (inm.Municipio != "")
                    msg = msg + "  " + inm.Municipio;
                msg = msg + "  " + inm.Estado + "  CP: " + inm.CodigoPostal + "  " + inm.Pais;
                retval = pf.pg_text(msg, 150, y);
                y = y + 35;
            }
            // The 5-unit steps separate the three lists. Each heading shows the stored
            // CoproSocConyugalE value as is.
            y = y + 5;
            retval = pf.pg_text("Enajenantes           Copropiedad: " + c1.notario.de_CoproSocConyugalE, 150, y);
            y = y + 35;

            // Enajenantes are read as eAdquiriente, the same type as adquirientes, so both lists
            // follow the same rules. Surnames, RFC and CURP appear when non-empty.
            foreach (eAdquiriente ena in c1.notario.lista_enajenantes)
            {
                msg = "Nombre: " + ena.Nombre;
                if (ena.ApellidoPaterno != "") msg = msg + " " + ena.ApellidoPaterno;
                if (ena.ApellidoMaterno != "") msg = msg + " " + ena.ApellidoMaterno;
                if (ena.RFC != "") msg = msg + " RFC: " + ena.RFC;
                if (ena.CURP != "") msg = msg + " CURP:" + ena.CURP;
                // Porcentaje 50 appends " 50%". A zero or negative percentage is left out rather
                // than printed.
                if (ena.Porcentaje > 0)
                    msg = msg + " " + ena.Porcentaje + "%";
                retval = pf.pg_text(msg, 150, y);
                y = y + 35;
            }
            y = y + 5;
            retval = pf.pg_text("Adquirientes           Copropiedad: " + c1.notario.da_CoproSocConyugalE, 150, y);
            y = y + 35;

            foreach (eAdquiriente adq in c1.notario.lista_adquirientes)
            {
                msg = "Nombre: " + adq.Nombre;
                if (adq.ApellidoPaterno != "") msg = msg + " " + adq.ApellidoPaterno;
                if (adq.ApellidoMaterno != "") msg = msg + " " + adq.ApellidoMaterno;
                if (adq.RFC != "") msg = msg + " RFC: " + adq.RFC;
                if (adq.CURP != "") msg = msg + " CURP:" + adq.CURP;
                if (adq.Porcentaje > 0)
                    msg = msg + " " + adq.Porcentaje + "%";
                retval = pf.pg_text(msg, 150, y);
                y = y + 35;
            }
            y = y + 5;


        }


        /// <summary>
        /// Builds the receipt layout for every Nomina12 in c1.nominas12, one page sequence per
        /// record, each ended by pg_pagina. It uses its own limits, y_ini 30 and y_fin 2500, not
        /// the limits crea_pdf received. It returns empty text when all records were drawn.
        /// Otherwise it returns an error text as soon as the logo image or the QR code fails, and
        /// crea_pdf returns that text unchanged.
        /// </summary>
        private String imp_nomina12(Pdf_imp pf, eComprobante c1, Boolean cancelada, byte[] logo, string ext_logo)
        {
            int retval = 0;
            int y1 = 0;
            int y_fin = 2500;
            int y_ini = 30;

            String msg = "";
            String tp = "";
            
            foreach (Nomina12 nom12 in c1.nominas12)
            {
                // Two-digit regimen codes 01 to 10 map to descriptions. Any other code keeps its
                // raw value as the description.
                tp = nom12.TipoRegimen;
                switch (nom12.TipoRegimen)
                {
                    case "01":
                        tp = "Asimilados a Salarios";
                        break;
                    case "02":
                        tp = "Sueldos y Salarios";
                        break;
                    case "03":
                        tp = "Jubilados";
                        break;
                    case "04":
                        tp = "Pensionados";
                        break;
                    case "05":
                        tp = "Asimilados a salarios, Miembros de las Sociedades Cooperativas de Produccion";
                        break;
                    case "06":
                        tp = "Asimilados a salarios, Integrantes de Sociedades y Asociaciones Civiles";
                        break;
                    case "07":
                        tp = "Asimilados a salarios, Miembros de consejos directivos, de vigilancia, consultivos, honorarios a administradores, comisarios y gerentes generales";
                        break;
                    case "08":
                        tp = "Asimilados a salarios, Actividad empresarial (comisionistas)";
                        break;
                    case "09":
                        tp = "Asimilados a salarios, Honorarios asimilados a salarios";
                        break;
                    case "10":
                        tp = "Asimilados a salarios, Ingresos acciones o titulos valor";
                        break;
                }
                // prt_tit writes the page number and footer and returns y_ini + 30, which is 60
                // here. y1 anchors both the emisor and the timbre columns.
                y1 = prt_tit(pf, y_ini, y_fin);

                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Comprobante Fiscal Digital por Internet", 800, y_ini);
                msg = "RECIBO DE NOMINA";
                // Regimen 04 or 09 changes the heading to RECIBO DE PAGO. Other codes keep RECIBO
                // DE NOMINA.
                if (nom12.TipoRegimen == "04" || nom12.TipoRegimen == "09") msg = "RECIBO DE PAGO"; 
                retval = pf.pg_text(msg, 1000, y_ini + 60);
                int y = y1;

                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                // Emisor name and RFC sit at fixed offsets of 22, 52 and 82 below y1. The optional
                // lines stack 30 apart from y1 + 112.
                retval = pf.pg_text("Emisor:", 100, y + 22);
                retval = pf.pg_text(c1.emisor_nom, 100, y + 52);
                retval = pf.pg_text("RFC: " + c1.emisor_rfc, 100, y + 82);
                y = y1 + 112;

                if (nom12.EmisorCurp != "") {
                    retval = pf.pg_text("CURP: " + nom12.EmisorCurp, 100, y);
                    y = y + 30;
                }

                retval = pf.pg_text("Lugar Expedicion: " + c1.lugar_exp, 100, y);
                y = y + 30;

                retval = pf.pg_text("Regimen Fiscal: " + c1.regimen, 100, y);
                y = y + 30;
                if (nom12.RegistroPatronal != "")
                {
                    retval = pf.pg_text("Registro Patronal: " + nom12.RegistroPatronal, 100, y);
                    y = y + 30;
                }
                // The SNCF line needs a non-empty OrigenRecurso. It is also skipped when the
                // emisor RFC equals the fixed value AAA010101AA1.
                if (nom12.SNCF_OrigenRecurso != "")
                {
                    if (c1.emisor_rfc == "AAA010101AA1") { }
                    else
                    {
                        retval = pf.pg_text("SNCF: OrigenRecurso=" + nom12.SNCF_OrigenRecurso + "  MontoRecursoPropio= " + nom12.SNCF_MontoRecursoPropio, 100, y);
                        y = y + 30;
                    }
                }
                // The logo is drawn 300 tall and 750 wide below the last emisor line. A negative
                // pg_image4 result ends the whole PDF with that code.
                if (logo != null && logo.Length > 0)
                {
                    int retval2 = pf.pg_image4(logo, 100, y, 850, y + 300, ext_logo);
                    if (retval2 < 0) return "Error " + retval2.ToString();
                }

                // y goes back to y1, so the timbre data sits beside the emisor block rather than
                // below it.
                y = y1;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                retval = pf.pg_text("Folio Fiscal  :", 1000, y + 100);
                retval = pf.pg_text("Serie Cert SAT:", 1000, y + 140);
                retval = pf.pg_text("Hora Certificacion:", 1000, y + 180);
                retval = pf.pg_text("Tipo  CFDI:", 1000, y + 220);
                retval = pf.pg_text("Sello SAT:", 1000, y + 260);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "B");
                retval = pf.pg_text(c1.uuid, 1300, y + 100);
                retval = pf.pg_text(c1.serie_sat, 1300, y + 140);
                retval = pf.pg_text(Q.editf(c1.fecha_timbre, "aaaa-mm-dd hh:mm:ss"), 1300, y + 180);
                msg = c1.tipo;
                if (cancelada) msg = msg + " , Cancelada en SAT";
                retval = pf.pg_text(msg, 1300, y + 220);
                // The SAT seal wraps between x 1050 and 2100, starting at y1 + 300. Its height is
                // not tracked, because the grid below restarts at a fixed y.
                retval = pf.pg_text_c(c1.sello_sat, 1050, y + 300, 2100);

                // The field grid always starts at y 700, however far the header columns reached.
                // It has three columns with labels at x 60, 700 and 1400, and each value sits xa =
                // 250 to the right of its label.
                y = 700;
                int x = 60;
                int xa = 250;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Folio CFDI: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(c1.serie + c1.folio, x + xa, y);

                x = 700;
                msg = Q.editf(c1.fecha, "aaaa-mm-dd hh:mm:ss");
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Emision: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(msg, x + xa, y);

                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("TipoNomina: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.TipoNomina, x + xa, y);

                y = y + 40;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("FechaPago: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(Q.editf(nom12.FechaPago, "aaaa-mm-dd"), x + xa, y);

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("PeriodoPago: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(Q.editf(nom12.FechaInicialPago, "aaaa-mm-dd") + " al " + Q.editf(nom12.FechaFinalPago, "aaaa-mm-dd"), x + xa, y);

                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("DiasPagados: ", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.NumDiasPagados.ToString(), x + xa, y);

                y = y + 40;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Num Empleado:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.NumEmpleado, x + xa, y);

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Nombre:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(c1.receptor_nom, x + xa, y);

                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("RFC:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(c1.receptor_rfc, x + xa, y);


                y = y + 40;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("S.Social:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.NumSeguridadSocial, x + xa, y);

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("CURP:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.CURP, x + xa, y);

                y = y + 40;
                int dy = 0;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("TipoRegimen:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                // The regimen code and its description wrap up to x 690, and dy = lines × 38
                // becomes the step to the next row. A two-line description moves the next row down
                // 76 instead of the usual 40.
                retval = pf.pg_text_c(nom12.TipoRegimen + " " + tp, x + xa, y, 690);
                dy= retval*38;

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("TipoContrato:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.TipoContrato, x + xa, y);

                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("TipoJornada:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.TipoJornada, x + xa, y);

                y = y +dy;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Depto:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.Departamento, x + xa, y);

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Puesto:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.Puesto, x + xa, y);

                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Periodicidad:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.PeriodicidadPago, x + xa, y);


                y = y + 40;
                x = 60;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Entidad Fed:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.ClaveEntFed, x + xa, y);

                x = 700;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Banco:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.Banco, x + xa, y);


                x = 1400;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("CuentaBanco:", x, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text(nom12.CuentaBancaria, x + xa, y);


                y = y + 40;
                // Labor-relationship and salary rows print only for regimen codes outside 01, 05,
                // 06, 07, 08, 09 and 10, that is 02, 03, 04 or any unlisted code. Q.dentro serves
                // here as a membership test on that comma list.
                if (lib_q.Q.dentro(nom12.TipoRegimen, "01,05,06,07,08,09,10"))
                {
                }
                else
                {
                    // Within that case, the Inicio Relacion, Antiguedad and RiesgoPuesto row is
                    // also skipped for the fixed emisor RFC, while the salary row still prints.
                    if (c1.emisor_rfc == "AAA010101AA1") { }
                    else
                    {
                        x = 60;
                        String dd1 = Q.editf(nom12.FechaInicioRelLaboral, "aaaa-mm-dd");
                        // A start date that formats as 1900-01-01 is shown blank rather than as
                        // that date.
                        if (dd1 == "1900-01-01")
                            dd1 = "";
                        retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        retval = pf.pg_text("Inicio Relacion:", x, y);
                        retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        retval = pf.pg_text(dd1, x + xa, y);

                        x = 700;
                        retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        retval = pf.pg_text("Antiguedad:", x, y);
                        retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        retval = pf.pg_text(nom12.Antiguedad, x + xa, y);


                        x = 1400;
                        retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                        retval = pf.pg_text("RiesgoPuesto:", x, y);
                        retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                        retval = pf.pg_text(nom12.RiesgoPuesto, x + xa, y);

                        y = y + 40;
                    }

                    x = 60;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("SalDiarioInt:", x, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text(nom12.SalarioDiarioIntegrado.ToString(), x + xa, y);

                    x = 700;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("SalBaseCotAp:", x, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text(nom12.SalarioBaseCotApor.ToString(), x + xa, y);


                    x = 1400;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Sindicalizado:", x, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text(nom12.Sindicalizado, x + xa, y);

                    y = y + 40;
                }

                // The origin employer RFC takes its own 40-unit row only when present.
                if (nom12.RfcPatronOrigen != "")
                {
                    x = 60;
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("RFC Origen:", x, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text(nom12.RfcPatronOrigen, x + xa, y);

                    y = y + 40;
                }

                // Each subcontracting entry takes its own 40-unit line. A null list prints
                // nothing, and no room check runs for these lines.
                if (nom12.subcontratacion != null)
                {
                    foreach (eSubContratacion12 sb in nom12.subcontratacion)
                    {
                        retval = pf.pg_text("SubContratacion:  RfcLabora= " + sb.RfcLabora, 60, y);
                        retval = pf.pg_text("PorcTiempo= " + sb.PorcentajeTiempo.ToString(), 700, y);
                        y = y + 40;
                    }
                }
                int dx = 0;

                // Percepciones here use wider columns than in imp_nomina: the concept wraps to
                // 1550, and the amounts sit at 1600 and 1800.
                if (nom12.percepcion != null && nom12.percepcion.Count > 0)
                {
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Percepciones:", 70, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text("Tipo", 370, y);
                    retval = pf.pg_text("Clave", 500, y);
                    retval = pf.pg_text("Concepto", 650, y);
                    retval = pf.pg_text("ImporteGravado", 1600, y);
                    retval = pf.pg_text("ImporteExento", 1800, y);
                    y = y + 30;
                    foreach (ePercepcion12 prc12 in nom12.percepcion)
                    {
                        retval = pf.pg_text(prc12.TipoPercepcion, 370, y);
                        retval = pf.pg_text(prc12.Clave, 500, y);
                        dx = pf.pg_text_c(prc12.Concepto, 650, y, 1550);
                        retval = pf.pg_text(Q.editn(prc12.ImporteGravado, "zzzz,zzz.99"), 1600, y);
                        retval = pf.pg_text(Q.editn(prc12.ImporteExento, "zzzz,zzz.99"), 1800, y);
                        y = y + 30;
                        if (dx > 1) y = y + 30;

                        // Overtime and stock detail lines print under their percepcion, 40 units
                        // apart. The room check for that percepcion runs only after all its
                        // details.
                        if (prc12.horasExtra != null && prc12.horasExtra.Count > 0)
                        {
                            foreach (eHorasExtra12 e12 in prc12.horasExtra)
                            {
                                retval = pf.pg_text("Horas Extra  " + e12.TipoHoras + "   dias=" + e12.Dias + "   Horas=" + e12.HorasExtra + "    Importe=" + e12.ImportePagado, 370, y);
                                y = y + 40;
                            }
                        }
                        if (prc12.acciones != null)
                        {
                            foreach (eAccionesOTitulos12 ac12 in prc12.acciones)
                            {
                                retval = pf.pg_text("AccionesOTitulos ValorMercado= " + ac12.ValorMercado + "  PrecioAlOtorgarse= " + ac12.PrecioAlOtorgarse, 370, y);
                                y = y + 40;
                            }
                        }
                        this.brincapag(pf, 80, ref y, y_ini, y_fin);
                    }
                    // The total shown is the record's TotalPercepciones, not a sum of the rows
                    // drawn.
                    retval = pf.pg_text("Total Percepciones", 650, y);
                    retval = pf.pg_text(Q.editn(nom12.TotalPercepciones, "zzzz,zzz.99"), 1600, y);
                    y = y + 50;
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);
                }

                if (nom12.otrosPagos != null && nom12.otrosPagos.Count > 0)
                {
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Otros Pagos:", 70, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text("Tipo", 370, y);
                    retval = pf.pg_text("Clave", 500, y);
                    retval = pf.pg_text("Concepto", 650, y);
                    retval = pf.pg_text("Importe", 1600, y);
                    y = y + 30;
                    foreach (eOtrosPagos12 prc12 in nom12.otrosPagos)
                    {
                        retval = pf.pg_text(prc12.TipoOtroPago, 370, y);
                        retval = pf.pg_text(prc12.Clave, 500, y);
                        // The concept wraps to 1150 here, and dx holds its line count for the step
                        // after the detail texts.
                        dx = pf.pg_text_c(prc12.Concepto, 650, y, 1150);
                        retval = pf.pg_text(Q.editn(prc12.Importe, "zzzz,zzz.99"), 1600, y);
                        // Subsidy and balance entries are written at x 1700 on the row's own y
                        // without advancing it. The 30-unit row step, plus 30 more for a wrapped
                        // concept, comes after them.
                        if (prc12.subsidio != null)
                        {
                            foreach (eSubsidioAlEmpleo12 s2 in prc12.subsidio)
                            {
                                retval = pf.pg_text("SubsidioCausado:  " + s2.SubsidioCausado, 1700, y);
                            }
                        }
                        if (prc12.saldoFavor != null)
                        {
                            foreach (eCompensacionSaldosAFavor12 c12 in prc12.saldoFavor)
                            {
                                retval = pf.pg_text("SaldoFavor:  Anio=" + c12.Ano + "  SaldoAFavor=" + c12.SaldoAFavor + "  RemanenteSalFav=" + c12.RemanenteSalFav, 1700, y);
                            }
                        }

                        y = y + 30;
                        if (dx > 1) y = y + 30;
                        this.brincapag(pf, 80, ref y, y_ini, y_fin);
                    }
                    // The printed total is the record's TotalOtrosPagos field.
                    retval = pf.pg_text("Total Otros Pagos", 650, y);
                    retval = pf.pg_text(Q.editn(nom12.TotalOtrosPagos, "zzzz,zzz.99"), 1600, y);
                    y = y + 50;
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);
                }

                // Each retirement or separation entry becomes a single 40-unit line built from its
                // fields, with no room checks. separacion needs only a non-null list.
                if (nom12.jubilacion != null && nom12.jubilacion.Count > 0)
                {
                    foreach (eJubilacionPensionRetiro12 j1 in nom12.jubilacion)
                    {
                        msg = "JubilacionPensionRetiro:  TotalUnaExhibicion= " + j1.TotalUnaExhibicion + "  TotalParcialidad= " + j1.TotalParcialidad +
                            "  MontoDiario= " + j1.MontoDiario + "  IngresoAcumulable= " + j1.IngresoAcumulable + "  IngresoNoAcumulable= " + j1.IngresoNoAcumulable;
                        retval = pf.pg_text(msg, 70, y);
                        y = y + 40;
                    }
                }
                if (nom12.separacion != null)
                {
                    foreach (eSeparacionIndemnizacion12 s1 in nom12.separacion)
                    {
                        msg = "SeparacionIndemnizacion:  TotalPagado= " + s1.TotalPagado + " NumAñosServicio= " + s1.NumAnosServicio + " UltimoSueldoMensOrd= " + s1.UltimoSueldoMensOrd +
                            " IngresoAcumulable= " + s1.IngresoAcumulable + " IngresoNoAcumulable= " + s1.IngresoNoAcumulable;
                        retval = pf.pg_text(msg, 70, y);
                        y = y + 40;
                    }
                }



                // Deducciones show a single Importe column, and the total is the record's
                // TotalDeducciones.
                if (nom12.deduccion != null && nom12.deduccion.Count > 0)
                {
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Deducciones:", 70, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text("Tipo", 370, y);
                    retval = pf.pg_text("Clave", 500, y);
                    retval = pf.pg_text("Concepto", 650, y);
                    retval = pf.pg_text("Importe", 1600, y);
                    y = y + 30;
                    foreach (eDeduccion12 dd12 in nom12.deduccion)
                    {
                        retval = pf.pg_text(dd12.TipoDeduccion, 370, y);
                        retval = pf.pg_text(dd12.Clave, 500, y);
                        dx = pf.pg_text_c(dd12.Concepto, 650, y, 1150);
                        retval = pf.pg_text(Q.editn(dd12.Importe, "zzzz,zzz.99"), 1600, y);
                        y = y + 30;
                        if (dx > 1) y = y + 30;
                        this.brincapag(pf, 80, ref y, y_ini, y_fin);
                    }
                    retval = pf.pg_text("Total Deducciones", 650, y);
                    retval = pf.pg_text(Q.editn(nom12.TotalDeducciones, "zzzz,zzz.99"), 1600, y);
                    y = y + 50;
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);
                }

                // Incapacity rows step 30 each, and the room check runs once after the list.
                if (nom12.incapacidades != null && nom12.incapacidades.Count > 0)
                {
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    retval = pf.pg_text("Incapacidades:", 70, y);
                    retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                    retval = pf.pg_text("Tipo", 370, y);
                    retval = pf.pg_text("Dias", 500, y);
                    retval = pf.pg_text("ImporteMonetario", 650, y);
                    y = y + 30;
                    foreach (eIncapacidad12 inc12 in nom12.incapacidades)
                    {
                        retval = pf.pg_text(inc12.TipoIncapacidad, 370, y);
                        retval = pf.pg_text(Q.editn(inc12.DiasIncapacidad, "zzzz"), 500, y);
                        retval = pf.pg_text(Q.editn(inc12.ImporteMonetario, "zzzz,zzz.99"), 650, y);
                        y = y + 30;
                    }
                    this.brincapag(pf, 80, ref y, y_ini, y_fin);
                }
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                String s7 = "Neto a Pagar: ";
                retval = pf.pg_text(s7, 70, y);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "N");
                // A zero total_a_pagar is derived and written back to nom12. Example: percepciones
                // 5,000.00 + otros pagos 200.00 − deducciones 800.00 gives 4,400.00. The receipt
                // paragraph below then states that same value.
                if (nom12.total_a_pagar == 0) nom12.total_a_pagar = nom12.TotalPercepciones + nom12.TotalOtrosPagos - nom12.TotalDeducciones;
                String str1 = Q.num_to_letter("E", "pesos", nom12.total_a_pagar.ToString()) + " M.N.";
                retval = pf.pg_text(Q.editn(nom12.total_a_pagar, "$$$$$,$$$.99") + "  son: " + str1, 370, y);
                y = y + 35;
                this.brincapag(pf, 80, ref y, y_ini, y_fin);
                // The comprobante observaciones and the record's obs each wrap to 2000 at 35 units
                // per line, and only when non-empty.
                if (c1.observaciones != "")
                {
                    retval = pf.pg_text_c(c1.observaciones, 60, y, 2000);
                    y = y + (35 * retval);
                }
                if (nom12.obs != "")
                {
                    retval = pf.pg_text_c(nom12.obs, 60, y, 2000);
                    y = y + (35 * retval);
                }

                // The receipt paragraph mirrors imp_nomina: it uses the same text, 25 units per
                // wrapped line and ends with the worker name.
                if (nom12.let_recibo != "")
                {
                    retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                    msg = "Recibi de " + c1.emisor_nom + "  la cantidad de " + Q.editn(nom12.total_a_pagar, "zzzz,zzz.99") + " por concepto de " + nom12.let_recibo + " y no se me adeuda nada de lo anterior.\nAtentamente\n\n" + nom12.nombre + "\n\n";
                    retval = pf.pg_text_c(msg, 70, y, 1000);
                    y = y + (25 * retval);
                }
                this.brincapag(pf, 80, ref y, y_ini, y_fin);



                y = y + 50;
                // y8 marks the top of the certification block. The QR is drawn 300 below it at x
                // 1700, beside the chain and seal texts, which wrap at 1450 and so stay left of
                // the code.
                int y8 = y + 50;
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Cadena Original del Complemento de Certificacion Digital del SAT:", 60, y);
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                y = y + 40;
                // An empty certification chain is built with R.gen_cadena_tim and stored on c1, so
                // the comprobante keeps the built text after this call.
                if (c1.cadena_timbre == "") c1.cadena_timbre = R.gen_cadena_tim(c1.uuid, c1.fecha_timbre, c1.sello_orig, c1.serie_sat);
                retval = pf.pg_text_c(c1.cadena_timbre, 60, y, 1450);

                y = y + (40 * retval);
                retval = pf.pg_font("Arial", 7, "NEGRO", "", "BOLD");
                retval = pf.pg_text("Sello CFDI:", 60, y);

                y = y + 40;
                retval = pf.pg_font("Arial", 6, "NEGRO", "", "N");
                retval = pf.pg_text_c(c1.sello_orig, 60, y, 1450);
                y = y + (40 * retval);

                // The QR payload is a query string: emisor RFC, receptor RFC, c1.total formatted
                // with picture 9(10).999999, and the upper-cased UUID.
                String str8 = "?re=" + c1.emisor_rfc + "&rr=" + c1.receptor_rfc + "&tt=" + Q.editn(c1.total, "9(10).999999") + "&id=" + c1.uuid.ToUpper();
                try
                {
                    // barcode2 returns empty text on success. Any other text, or an exception,
                    // ends the method with an error message.
                    msg = pf.pdf_doc.barcode2("QR", "BLACK", 1700, y8+300, 100, 100, str8);
                    if (msg != "") return "Error Codigo Barra = " + msg + "  y=" + y.ToString() + "  y8=" + y1.ToString();
                }
                catch (System.Exception ex2)
                {
                    return "Error QR barcode=" + str8 + "\n" + ex2.ToString();
                }

                // Each record closes its page here, so the next Nomina12 starts on a fresh page.
                retval = pf.pg_pagina();
            }
            return "";
        }

    }
}
