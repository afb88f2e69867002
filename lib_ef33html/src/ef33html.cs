/*
 * Fills the %%name%% placeholders of an HTML template with the fields of an eComprobante33 and
 * turns the result into PDF bytes by piping it through the wkhtmltopdf executable. crea_html_pdf
 * checks that the converter files exist and builds the timbre string if it is missing. It then
 * replaces the header, tax, total, party, stamp and custom placeholders, and embeds a generated
 * barcode image as base64. After adding an HTML table of the concepts, it hands the finished text
 * to createPDF. Failures come back as a message string, with an empty string meaning success,
 * while createPDF signals failure by returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Net;

using lib_ef33;

using Z = Lib.Data.ConnectionStrings;
using lib_r;
using lib_q;

using lib_catEf33;

using lib_jpg33;


namespace lib_ef33html
{
    public class ef33html
    {
        /// <summary>
        /// Returns "" on success, with buf holding the PDF bytes; any other return is an error
        /// message, and in every such case buf is still null. The caller's c1 may be changed,
        /// because an empty cadena_timbre is filled in. html_txt is the template whose placeholders
        /// are replaced, and otros2 supplies extra placeholder/value pairs.
        /// </summary>
        public static string crea_html_pdf(eComprobante33 c1, out byte[] buf, string html_txt, Dictionary<string, string> otros2 )
        {
            buf = null;

            // Both files must exist under Z.disco/procesos even though createPDF would first try a
            // wkhtmltopdf.exe in the current directory, so a copy found only there still makes
            // this method return the "NO hay programa" message.
            string wk_filename = Z.disco + "/procesos/wkhtmltopdf.exe";
            if (!File.Exists(wk_filename)){
                return "NO hay programa " + wk_filename;
            }

            wk_filename = Z.disco + "/procesos/libgcc_s_dw2-1.dll";
            if (!File.Exists(wk_filename)){
                return "NO hay programa " + wk_filename;
            }


            string r = "";
            // paso records the stage reached ("1", "10", "12", "14", "17"), so an exception
            // message caught below tells which part of the filling was running when it was thrown.
            string paso = "1";
            
            string fmt = "zzzz,zzz.9999";
            
            // forma de pago 
            string forma_pago_desc = catEf33.FormaPagoDesc(c1.forma_pago);
            
            // cadena tim
            // ||Versión|UUID|FechaTimbrado|RfcProvCertif|Sello||
            if ( c1.cadena_timbre == "" ){
                // Runs before the try block, so an exception from R.gen_cadena_tim11 leaves the
                // method as an exception instead of becoming a returned message.
                c1.cadena_timbre = R.gen_cadena_tim11( c1.uuid, c1.fecha_timbre, c1.rfcPAC, c1.sello_orig, c1.serie_sat, c1.sello_sat, c1.leyendaTim);
            }
            
            try
            {
                // String.Replace swaps every occurrence and does nothing when the placeholder is
                // absent, so templates may use any subset of these tokens. Text values are
                // HTML-encoded so characters such as & or < cannot break the markup, while
                // formatted numbers and dates are inserted as they are.
                html_txt = html_txt.Replace("%%tipo%%", WebUtility.HtmlEncode(c1.tipo) );
                html_txt = html_txt.Replace("%%serie%%", WebUtility.HtmlEncode(c1.serie) );
                html_txt = html_txt.Replace("%%folio%%", WebUtility.HtmlEncode(c1.folio) );
                html_txt = html_txt.Replace("%%fecha%%", R.fecha_xml(c1.fecha));
                
                html_txt = html_txt.Replace("%%forma_pago%%", WebUtility.HtmlEncode(forma_pago_desc));
                html_txt = html_txt.Replace("%%cond_pago%%", WebUtility.HtmlEncode(c1.cond_pago) );

                html_txt = html_txt.Replace("%%metodo_pago%%", WebUtility.HtmlEncode(c1.metodo_pago) );
                html_txt = html_txt.Replace("%%moneda%%", WebUtility.HtmlEncode(c1.moneda) );
                html_txt = html_txt.Replace("%%tipo_cambio%%", c1.tipo_cambio.ToString() );

                // nos va a dar un formato facil de reemplazar
                fmt = "zzzzz,zzz.99";
                
                // subtotal menos descuentos
                decimal total_linea = c1.subtotal - c1.descuento;
                
                // The subtotal and the later amounts are formatted through Q.editn with the
                // "zzzzz,zzz.99" mask set just above.
                html_txt = html_txt.Replace("%%subtotal%%", Q.editn( c1.subtotal , fmt ) );
                // When the discount is zero or negative, this placeholder is left blank.
                if (c1.descuento > 0 )
                {
                    html_txt = html_txt.Replace("%%descuento%%", Q.editn( c1.descuento , fmt) );                    
                }
                else html_txt = html_txt.Replace("%%descuento%%", "");
                
                // IVA tasa y monto
                decimal iva_tasa = 0;
                decimal iva_monto = 0;

                decimal tot_retencion_iva = 0;
                decimal tot_retencion_isr = 0;
                
                // For retained entries (tipo "R"), each matching code overwrites the running
                // value, so with two "002" retentions only the last Importe is kept. For
                // transferred "002" entries the amounts add up and the rate is taken from the last
                // one. For example, transferred entries of 16.00 and 8.00 give iva_monto 24.00.
                foreach ( eImpuestos33 im in c1.impuestos )
                {
                    if ( im.tipo == "R" )
                    {
                        if ( im.Impuesto == "002" )
                        {
                            tot_retencion_iva = im.Importe;
                        }
                        
                        if ( im.Impuesto == "001" )
                        {
                            tot_retencion_isr = im.Importe;
                        }
                        
                    }
                    else
                    {
                        if (im.Impuesto == "002" )
                        {
                            iva_tasa = Q.tod(im.TasaOCuota);
                            iva_monto = iva_monto + im.Importe;
                        }                        
                    }
                    
                }
                
                // retenciones
                string imp_retencion = "";
                string imp_impuesto = "";
                // A retention line is written only for a positive total. imp_retencion collects
                // these lines first and the transferred-tax lines from the next loop after them,
                // so %%impuestos%% shows retentions above transfers.
                if (tot_retencion_iva > 0)
                {
                    imp_retencion = imp_retencion + "IVA Retenido  $" + Q.editn(tot_retencion_iva, "zzzzz,zzz.99") + " (impuesto retenido de conformidad con la ley del iva)<br/>";
                }

                if (tot_retencion_isr > 0)
                {
                    imp_retencion = imp_retencion + "ISR Retenido  $" + Q.editn(tot_retencion_isr, "zzzzz,zzz.99") + "<br/>";
                }
                
                // listado de IMPUESTOS TRASLADADOS
                foreach ( eImpuestos33 im in c1.impuestos )
                {
                    if ( im.tipo == "R" )
                    {
                        continue;
                    }

                    // Each non-retained entry becomes one line made of its description,
                    // TipoFactor, TasaOCuota followed by "%" and the formatted Importe.
                    imp_impuesto = catEf33.ImpuestoDesc( im.Impuesto );
                    imp_retencion = imp_retencion + WebUtility.HtmlEncode(imp_impuesto) + "  " + WebUtility.HtmlEncode(im.TipoFactor) + "  " + WebUtility.HtmlEncode(im.TasaOCuota) + "%  $" + Q.editn(im.Importe, "zzzzz,zzz.99") + "<br/>";
                }
                
                // Inserted without encoding because the text holds <br/> tags; its variable parts
                // were encoded one by one when the lines were built.
                html_txt = html_txt.Replace("%%impuestos%%", imp_retencion);
                
                // tax
                html_txt = html_txt.Replace("%%imp_trasladados%%", Q.editn( c1.totIMPUtras, fmt));
                // These totals come from the comprobante itself, not from the sums worked out in
                // the loop above.
                html_txt = html_txt.Replace("%%imp_retenidos%%", Q.editn(c1.totIMPUreten, fmt));
                
                // iva
                html_txt = html_txt.Replace("%%iva_tasa%%", Q.editn(iva_tasa, fmt));
                html_txt = html_txt.Replace("%%iva_monto%%", Q.editn(iva_monto, fmt));

                // total
                html_txt = html_txt.Replace("%%total%%", Q.editn( c1.total , fmt));

                // letras
                string moneda_desc = "";
                string moneda_desc2 = "";
                
                // For MXN the amount in words uses "Pesos" followed by "M.N."; any other currency
                // uses its code with an empty suffix, which leaves a trailing space after the
                // words.
                if ( c1.moneda == "MXN" ){
                    moneda_desc = "Pesos";
                    moneda_desc2 = "M.N.";
                } else {
                    moneda_desc = c1.moneda;
                }
                
                // c1.total is passed as text through decimal.ToString(), which uses the current
                // culture's decimal separator.
                string total_letra = Q.num_to_letter("E",moneda_desc, c1.total.ToString());
                total_letra = total_letra + " " + moneda_desc2;
                html_txt = html_txt.Replace("%%total_letra%%", WebUtility.HtmlEncode(total_letra) );

                
                paso = "10";
                
                
                // codigo barra
                string cb_jpg64 = "";
                string cb_linea = "";
                
                // generar letrero de codigo barra
                r = jpg33.get_let_cfdi33C( c1.uuid, c1.emisor_rfc, c1.receptor_rfc, c1.sello_orig, c1.total, out cb_linea);
                if (r != "")
                {
                    r = "ERR generar letrero de Codigo Barras " + r;
                    return r;
                }
                
                byte[] jpg = null;
                r = jpg33.gen_cbb( cb_linea, out jpg );
                // An empty or missing image counts as a failure even when gen_cbb reports no
                // error.
                if ( r != "" || jpg == null || jpg.Length == 0 )
                {
                    r = "ERR generar Codigo Barras " + r;
                    return r;
                }

                // generar string
                cb_jpg64 = Convert.ToBase64String(jpg);
                    
                // The image is embedded as a data URI, so the converter needs no separate image
                // file while rendering.
                html_txt = html_txt.Replace("%%codigo_barra%%", "<img alt=\"Embedded Image\" src=\"data:image/jpg;base64," + cb_jpg64 + "\" height=\"25mm\" width=\"25mm\" />");
                
                
                html_txt = html_txt.Replace("%%emisor_rfc%%", WebUtility.HtmlEncode(c1.emisor_rfc) );
                html_txt = html_txt.Replace("%%emisor_nom%%", WebUtility.HtmlEncode(c1.emisor_nombre) );
                
                html_txt = html_txt.Replace("%%receptor_rfc%%", WebUtility.HtmlEncode(c1.receptor_rfc) );
                html_txt = html_txt.Replace("%%receptor_nom%%", WebUtility.HtmlEncode(c1.receptor_nombre) );
                
                
                html_txt = html_txt.Replace("%%lugar_exp%%", WebUtility.HtmlEncode(c1.lugar_expedicion) );
                html_txt = html_txt.Replace("%%regimen%%", WebUtility.HtmlEncode(c1.emisor_regimen) );
                
                html_txt = html_txt.Replace("%%cert%%", WebUtility.HtmlEncode(c1.cert) );
                html_txt = html_txt.Replace("%%num_cert%%", WebUtility.HtmlEncode(c1.num_cert) );
                
                html_txt = html_txt.Replace("%%sello_orig%%", WebUtility.HtmlEncode(c1.sello_orig));
                
                
                html_txt = html_txt.Replace("%%uuid%%", WebUtility.HtmlEncode(c1.uuid));
                html_txt = html_txt.Replace("%%cadena_timbre%%", WebUtility.HtmlEncode(c1.cadena_timbre) );
                html_txt = html_txt.Replace("%%fecha_timbre%%", R.fecha_xml(c1.fecha_timbre));
                html_txt = html_txt.Replace("%%serie_sat%%", WebUtility.HtmlEncode(c1.serie_sat) );
                html_txt = html_txt.Replace("%%sello_sat%%", WebUtility.HtmlEncode(c1.sello_sat) );
                
                
                // campos CUSTOM
                html_txt = html_txt.Replace("%%observaciones%%", WebUtility.HtmlEncode(c1.observaciones) );
                html_txt = html_txt.Replace("%%remision%%", WebUtility.HtmlEncode(c1.remision) );
                html_txt = html_txt.Replace("%%vendedor%%", WebUtility.HtmlEncode(c1.vendedor) );
                html_txt = html_txt.Replace("%%ord_compra%%", WebUtility.HtmlEncode(c1.ord_compra) );
                html_txt = html_txt.Replace("%%ordencompra%%", WebUtility.HtmlEncode(c1.ord_compra) );
                


                                
                // campos EDI14
                
                html_txt = html_txt.Replace("%%embarque_por%%", WebUtility.HtmlEncode(c1.embarque_por));
                html_txt = html_txt.Replace("%%pedido_por%%", WebUtility.HtmlEncode(c1.pedido_por));
                html_txt = html_txt.Replace("%%num_cliente%%", WebUtility.HtmlEncode(c1.num_cliente));
                html_txt = html_txt.Replace("%%talon_embarque%%", WebUtility.HtmlEncode(c1.talon_embarque));
                html_txt = html_txt.Replace("%%num_pedido%%", WebUtility.HtmlEncode(c1.num_pedido));
                html_txt = html_txt.Replace("%%dia_revision%%", WebUtility.HtmlEncode(c1.dia_revision));
                html_txt = html_txt.Replace("%%descuento_ppago%%", c1.descuento_ppago.ToString());
                
                // otros2
                foreach ( var kvp in otros2)
                {
                    // These pairs are applied after all fixed placeholders, so a key that matches
                    // one already replaced finds nothing to change. Values go in unencoded and may
                    // carry markup. A null otros2 throws here and is reported with paso "10".
                    string k = "%%" + kvp.Key + "%%";
                    html_txt = html_txt.Replace(k, kvp.Value );
                }
                

                // conceptos
                string conceptos = "<table width=\"100%\" border=\"1\">";
                conceptos += "<tr>";
                conceptos += "<th align=\"left\" style=\"width:15%\">Clave</td>";
                conceptos += "<th align=\"left\" style=\"width:50%\">Concepto</td>";
                conceptos += "<th align=\"right\" style=\"width:9%\">Cantidad</td>";
                conceptos += "<th align=\"left\" style=\"width:8%\">U.M.</td>";
                conceptos += "<th align=\"right\" style=\"width:8%\">Valor Unit.</td>";
                conceptos += "<th align=\"right\" style=\"width:10%\">Importe</td>";
                conceptos += "<th align=\"right\" style=\"width:10%\">Descuento</td>";
                conceptos += "</tr>";

                int nl = 0;
                string valor_unit = "";
                string unidad = "";

                paso = "12";
                foreach (eConcepto33 co in c1.conceptos)
                {
                    nl++;
                    valor_unit = Q.editn(co.ValorUnitario, fmt);

                    unidad = co.Unidad;
                    // An empty Unidad becomes "N/A". ClaveUnidad is then appended with no
                    // separator, so Unidad "Pieza" with ClaveUnidad "H87" shows "PiezaH87", and an
                    // empty Unidad shows "N/AH87".
                    if (unidad == "")
                    {
                        unidad = "N/A";
                    }

                    unidad = unidad + co.ClaveUnidad;

                    conceptos += "<tr>";
                    conceptos += "<td align=\"left\" >" + WebUtility.HtmlEncode(co.ClaveProdServ) + " " + WebUtility.HtmlEncode(co.NoIdentificacion) + "</td>";
                    conceptos += "<td align=\"left\" >" + WebUtility.HtmlEncode(co.Descripcion) + "</td>";
                    // Cantidad uses the default ToString(), not the fmt mask that the money
                    // columns use.
                    conceptos += "<td align=\"right\" >" + WebUtility.HtmlEncode(co.Cantidad.ToString()) + "</td>";
                    conceptos += "<td align=\"left\" >" + WebUtility.HtmlEncode(unidad) + "</td>";
                    conceptos += "<td align=\"right\" >" + valor_unit + "</td>";
                    conceptos += "<td align=\"right\" >" + Q.editn(co.Importe, fmt) + "</td>";
                    conceptos += "<td align=\"right\" >" + Q.editn(co.Descuento, fmt) + "</td>";
                    conceptos += "</tr>";
                }

                conceptos += "</table>";

                html_txt = html_txt.Replace("%%conceptos%%", conceptos);
                
                paso = "14";
                
                
                paso = "17";
                    
                // createPDF returns null for any failure, including an empty output, and that null
                // becomes the "Error crear PDF" message.
                buf = createPDF(html_txt);

                
                if (buf == null)
                {
                    r = "Error crear PDF";
                    return r;
                }
                              
            }
            catch (Exception ex)
            {
                r = "Error crear PDF paso=" + paso + "   " + ex.ToString();
                return r;
            }
            
            r = "";
            
            return r;
        }


        /// <summary>
        /// Returns the PDF bytes written by wkhtmltopdf for the given HTML, or null if no
        /// executable is found, the output is empty or anything throws. A wkhtmltopdf.exe in the
        /// current directory is preferred over the copy under Z.disco/procesos.
        /// </summary>
        public static byte [] createPDF(string html_txt)
        {
            byte[] pdf;
            
            try
            {
                string wk_filename = "wkhtmltopdf.exe";
                if (!File.Exists("./" + wk_filename))
                {
                    wk_filename = Z.disco + "/procesos/wkhtmltopdf.exe";
                    if (!File.Exists(wk_filename))
                    {
                        return null;
                    }
                }


                var process = new Process();

                process.StartInfo.FileName = wk_filename;
                // The two "-" arguments make the converter read its HTML from standard input and
                // write the PDF to standard output, and the utf8 option matches the UTF-8 writer
                // used below.
                process.StartInfo.Arguments = "--encoding utf8 - -"; //read from stdin and output to stdout  
                process.StartInfo.UseShellExecute = false;

                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.Start();
                // Reading standard error in the background keeps a full error pipe from stalling
                // the converter while input is written and output is read. No handler is attached,
                // so those lines are discarded.
                process.BeginErrorReadLine();

                StreamWriter streamWriter = new StreamWriter(process.StandardInput.BaseStream, Encoding.UTF8);
                streamWriter.Write(html_txt);
                // Closing standard input tells the converter the HTML is complete; it finishes the
                // PDF only after that.
                streamWriter.Close();

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // CopyTo reads until the converter closes its standard output, so the whole
                    // PDF is in memory before the length check.
                    process.StandardOutput.BaseStream.CopyTo(memoryStream);
                    pdf = memoryStream.ToArray();
                    // An empty output is turned into null so that the caller treats it as a failed
                    // conversion.
                    if (pdf.Length == 0)
                    {
                        pdf = null;
                    }
                }
            }
            catch (Exception)
            {
                pdf = null;
            }
            
            return pdf;
        }
        
        
    }
}
