/*
 * Wraps an iTextSharp PDF document in a drawing API for Letter pages, where positions are integers
 * in tenths of a millimetre counted from the top-left corner, and methods report failure through
 * negative return codes or, for barcode2, a non-empty message. open creates the document, writer
 * and direct content and sets the 'S' open flag that most drawing methods check, and close ends
 * the document and clears that flag. Each position goes through conv_mm_p, which checks it against
 * the page bounds set by open, flips the y axis and divides by 3.5277 to get PDF points. The font,
 * size and foreground color set by font are shared state read by every text, wrapping and
 * measuring method. QR matrices come from ZXing and are then placed as raw images.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace lib_pdf
{
    public class Pdf_itext
    {

        /// <summary>
        /// The iText document being built; open creates it, close closes it and sets it to null,
        /// and images and barcodes are added to it directly.
        /// </summary>
        Document document;
        /// <summary>
        /// Binds the document to the caller's stream; its DirectContent becomes cb.
        /// </summary>
        PdfWriter writer;
        /// <summary>
        /// A single reusable template: openTemplate replaces it, writeTemplate draws text into it
        /// and addTemplate stamps it on the page, so only the most recently opened template can be
        /// placed.
        /// </summary>
        PdfTemplate template;
        /// <summary>
        /// Direct content layer of the current page, where text, lines, boxes and templates are
        /// drawn at absolute positions.
        /// </summary>
        PdfContentByte cb;
        /// <summary>
        /// Current font and its size in points, set by font and used by every text output and by
        /// the width measurements in pg_largoText, render5 and render52.
        /// </summary>
        BaseFont b_font;
        int font_size = 8;
        /// <summary>
        /// Open flag: 'S' only after open completes without an exception, and 'N' before any open,
        /// after close or after a failed open.
        /// </summary>
        char abierto = 'N';
        /// <summary>
        /// Foreground RGB used as the text fill color, filled in by font through conv_color.
        /// </summary>
        int font_fc_red, font_fc_green, font_fc_blue;
        int font_bc_red, font_bc_green, font_bc_blue;
        /// <summary>
        /// Page bounds in input units for the current orientation; conv_mm_p rejects coordinates
        /// outside 10..size and flips y against size_y.
        /// </summary>
        int size_x, size_y;

        /// <summary>
        /// Starts a new Letter document on arch, portrait for 'P' or landscape for 'L' with the
        /// bounds swapped to 2720 by 2100. Returns 0, -41 for any other mode, -11 on a
        /// DocumentException or -21 on an IOException. A document left open by an earlier call is
        /// closed first, and the flag is cleared before the mode is checked, so after any failure
        /// the checked drawing methods return -1 until a later open succeeds.
        /// </summary>
        public int open(System.IO.Stream arch, char modo)
        {
            if (document != null)
                document.Close();
            abierto = 'N';
            if (modo != 'P' && modo != 'L')
                return -41;
            if (modo == 'L')
            {
                document = new Document(PageSize.Letter.Rotate());
                size_x = 2720;
                size_y = 2100;
            }
            else
            {
                document = new Document(PageSize.Letter);
                size_x = 2100;
                size_y = 2720;

            }
            try
            {
                // GetInstance has to come before document.Open, and DirectContent is taken only
                // once the document is open.
                writer = PdfWriter.GetInstance(document, arch);
                document.Open();
                cb = writer.DirectContent;
                // Sets Helvetica 8 point, black on white, as the starting font so text calls work
                // without an explicit font call.
                font("HELVETICA", 8, "n", "BLACK", "WHITE");
            }
            catch (DocumentException de)
            {
                Console.Error.WriteLine(de.Message);
                return -11;
            }
            catch (System.IO.IOException ioe)
            {
                Console.Error.WriteLine(ioe.Message);
                return -21;
            }
            // Reached only when every step above succeeded.
            abierto = 'S';
            return 0;

        }
        /// <summary>
        /// Creates a new template of ancho by largo, both in input units and passed through
        /// conv_mm_p, so each must lie within 10..size on its axis. Returns -1 if not open and -2
        /// when out of range; the previous template is discarded.
        /// </summary>
        public int openTemplate(int ancho, int largo)
        {
            if (abierto != 'S')
                return -1;
            int x_fin, y_fin;
            if (conv_mm_p(ancho, largo, out x_fin, out y_fin) < 0)
                return -2;
            template = cb.CreateTemplate(x_fin, y_fin);
            return 0;
        }
        /// <summary>
        /// Places the current template with its origin at posX,posY after the same range check and
        /// y flip as any other position; openTemplate must have run first so that template is set.
        /// </summary>
        public int addTemplate(int posX, int posY)
        {
            if (abierto != 'S')
                return -1;
            int x_fin, y_fin;
            if (conv_mm_p(posX, posY, out x_fin, out y_fin) < 0)
                return -2;
            cb.AddTemplate(this.template, x_fin, y_fin);
            return 0;
        }
        /// <summary>
        /// Writes text into the current template with the current font and size. It checks neither
        /// the open flag nor whether openTemplate was called, so both must have happened
        /// beforehand.
        /// </summary>
        public int writeTemplate(string text)
        {
            template.BeginText();
            template.SetFontAndSize(this.b_font, this.font_size);
            template.ShowText(text);
            template.EndText();
            return 0;
        }
        /// <summary>
        /// Ends the document so iText finishes writing the PDF, then resets the state so checked
        /// drawing calls return -1; returns -1 when there is no document.
        /// </summary>
        public int close()
        {
            if (document == null)
                return -1;
            document.Close();
            document = null;
            abierto = 'N';
            return 0;
        }

        /// <summary>
        /// Selects the font for later text calls: modo's first letter, in either case, picks n
        /// normal, b bold or i italic, and font_name picks HELVETICA, COURIER, TIMES_ROMAN or TIMES
        /// ROMAN, or ARIAL, which maps to the Helvetica faces. Both colors are parsed before the
        /// font changes, so a bad style (-1), foreground (-2) or background (-3) leaves the old
        /// font in place, though the color fields may already be partly overwritten.
        /// </summary>
        public int font(string font_name, int font_size2, string modo, string f_color, string b_color)
        {

            char c = modo[0];
            c = Char.ToLower(c);
            switch (c)
            {
                case 'n':
                case 'b':
                case 'i':
                    break;

                default:
                    // normal,bold,inclinado
                    return -1;
            }
            // An empty background means white, because conv_color would otherwise reject the empty
            // string.
            if (b_color == "")
                b_color = "WHITE";
            if (conv_color(f_color, out font_fc_red, out font_fc_green, out font_fc_blue) < 0)
                return -2;
            if (conv_color(b_color, out font_bc_red, out font_bc_green, out font_bc_blue) < 0)
                return -3;

            // Names are matched without regard to case, and each maps to a standard PDF base font
            // name for the chosen style; c is already known to be n, b or i, so every inner switch
            // assigns a name.
            switch (font_name.ToUpper())
            {
                case "HELVETICA":
                    switch (c)
                    {
                        case 'n': font_name = "Helvetica"; break;
                        case 'b': font_name = "Helvetica-Bold"; break;
                        case 'i': font_name = "Helvetica-Oblique"; break;
                    }
                    break;

                case "COURIER":
                    switch (c)
                    {
                        case 'n': font_name = "Courier"; break;
                        case 'b': font_name = "Courier-Bold"; break;
                        case 'i': font_name = "Courier-Oblique"; break;
                    }
                    break;

                case "TIMES_ROMAN":
                case "TIMES ROMAN":
                    switch (c)
                    {
                        case 'n': font_name = "Times-Roman"; break;
                        case 'b': font_name = "Times-Bold"; break;
                        case 'i': font_name = "Times-Italic"; break;
                    }
                    break;
                case "ARIAL":
                    switch (c)
                    {
                        case 'n': font_name = "Helvetica"; break;
                        case 'b': font_name = "Helvetica-Bold"; break;
                        case 'i': font_name = "Helvetica-Oblique"; break;
                    }
                    break;
                default:
                    // An unknown name still switches to plain Helvetica at the new size, ignoring
                    // the style letter, yet returns -4.
                    b_font = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    font_size = font_size2;
                    return -4;
            }
            // Standard fonts are created unembedded with the CP1252 encoding, so text is encoded
            // through that code page.
            b_font = BaseFont.CreateFont(font_name, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            font_size = font_size2;
            return 0;

        }
        /// <summary>
        /// Draws one left-aligned line of str starting at x,y in the current font, size and
        /// foreground fill, with no wrapping; returns -1 if not open and -2 if the point lies
        /// outside the page bounds.
        /// </summary>
        public int text2(string str, int x, int y)
        {
            if (abierto != 'S')
                return -1;
            int x_fin, y_fin;
            if (conv_mm_p(x, y, out x_fin, out y_fin) < 0)
                return -2;
            cb.BeginText();
            cb.SetFontAndSize(this.b_font, this.font_size);

            cb.SetRgbColorFill(this.font_fc_red, this.font_fc_green, this.font_fc_blue);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, str, x_fin, y_fin, 0);
            cb.EndText();
            return 0;
        }
        /// <summary>
        /// Draws str right-aligned so that it ends at x_fin, at height y; x is range-checked but
        /// does not affect placement. x_fin goes through conv_mm2, and any result of 10 points or
        /// less gives -3: x_fin 35 becomes 35 / 3.5277 = 9 points and is rejected, as is the -1
        /// from an out-of-range x_fin.
        /// </summary>
        public int text_right(string str, int x, int y, int x_fin)
        {
            if (abierto != 'S')
                return -1;
            int x_ini, y_fin;
            if (conv_mm_p(x, y, out x_ini, out y_fin) < 0)
                return -2;
            int x_fin2 = conv_mm2(x_fin);
            if (x_fin2 <= 10)
                return -3;
            cb.BeginText();
            cb.SetFontAndSize(this.b_font, this.font_size);

            cb.SetRgbColorFill(this.font_fc_red, this.font_fc_green, this.font_fc_blue);
            cb.ShowTextAligned(PdfContentByte.ALIGN_RIGHT, str, x_fin2, y_fin, 0);
            cb.EndText();
            return 0;
        }
        /// <summary>
        /// Wraps str to the width between x and x_fin with render52, draws the lines downward from
        /// y and returns the line count. Before drawing, the block height is taken as (font_size +
        /// 1) * 3.52777 input units per line, truncated, and added to y. At 8 points each line is
        /// 31 units, so 5 lines from y 2600 reach 2755, which exceeds the portrait size_y of 2720
        /// and returns -1 with nothing drawn.
        /// </summary>
        public int text3(string str, int x, int y, int x_fin)
        {
            if (abierto != 'S')
                return -1;
            int x_ini, y_fin;
            if (conv_mm_p(x, y, out x_ini, out y_fin) < 0)
                return -2;
            int x_fin2 = conv_mm2(x_fin);
            if (x_fin2 <= 10)
                return -3;

            int i, n_lin, y_fin2;
            // Room for at most 200 wrapped lines; render52 stops filling once the array is full.
            string[] lin = new string[200];
            n_lin = render52(str, lin, x_fin2 - x_ini);
            if (n_lin < 0)
                return -5;
            y_fin2 = y + n_lin * (int)((font_size + 1) * 3.52777);
            if (y_fin2 > size_y)
                return -1;

            cb.BeginText();
            cb.SetFontAndSize(this.b_font, this.font_size);

            cb.SetRgbColorFill(this.font_fc_red, this.font_fc_green, this.font_fc_blue);
            for (i = 0; i < n_lin; i++)// mientras no agote numero de lineas a imprimir
            {
                cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, lin[i], x_ini, y_fin, 0);
                // Line pitch is font_size + 1 points, the same pitch used by the height check
                // above.
                y_fin -= (font_size + 1);
            }
            cb.EndText();
            return n_lin;
        }
        /// <summary>
        /// Measures without drawing: wraps str as text3 does and returns the input-unit y just
        /// below the wrapped block, so a caller can chain blocks by passing the result on as the
        /// next y. Error codes match text3; a valid result is at least 10, so any negative value is
        /// an error, and -1 means either not open or running past size_y.
        /// </summary>
        public int render4(string str, int x, int y, int x_fin)
        {
            if (abierto != 'S')
                return -1;
            int x_ini, y_fin;
            if (conv_mm_p(x, y, out x_ini, out y_fin) < 0)
                return -2;
            int x_fin2 = conv_mm2(x_fin);
            if (x_fin2 <= 10)
                return -3;

            int n_lin, y_fin2;
            string[] lin = new string[200];
            n_lin = render52(str, lin, x_fin2 - x_ini);
            if (n_lin < 0)
                return -5;
            y_fin2 = y + n_lin * (int)((font_size + 1) * 3.52777);
            if (y_fin2 > size_y)
                return -1;
            return y_fin2;
        }
        /// <summary>
        /// Same as the overload above, but advances largo input units per line instead of a height
        /// derived from the font size, and returns y unchanged when str yields no lines, such as an
        /// empty string or one holding only newlines.
        /// </summary>
        public int render4(string str, int x, int y, int x_fin, int largo)
        {
            if (abierto != 'S')
                return -1;
            int x_ini, y_fin;
            if (conv_mm_p(x, y, out x_ini, out y_fin) < 0)
                return -2;
            int x_fin2 = conv_mm2(x_fin);
            if (x_fin2 <= 10)
                return -3;

            int n_lin, y_fin2;
            string[] lin = new string[200];
            n_lin = render52(str, lin, x_fin2 - x_ini);
            if (n_lin < 0)
                return -5;
            if (n_lin == 0)
                return y;
            y_fin2 = y + n_lin * largo;
            if (y_fin2 > size_y)
                return -1;
            return y_fin2;
        }
        /// <summary>
        /// Splits str at each '\n' and breaks every piece into lines no wider than len1 points,
        /// stores them in lin and returns how many were stored. A piece that is too wide is cut at
        /// a character count in proportion to its width, with no search for a space: a 50-character
        /// piece measuring 300 points with len1 120 is cut after 50 * 120 / 300 = 20 characters.
        /// Empty pieces produce no line, and output stops once lin is full.
        /// </summary>
        public int render5(string str, string[] lin, int len1)
        {
            int x, i, j, k;
            string aux, aux2;
            // One slot per newline-separated piece; k counts newlines, so a str with n newlines
            // fills slots 0 to n.
            string[] buf = new string[200];
            for (k = 0; k < 99; k++)
                buf[k] = "";

            k = 0;
            j = 0;
            for (i = 0; i < str.Length; i++)
            {
                if (str[i] != '\n')
                {
                    buf[k] = buf[k] + str[i];
                    continue;
                }
                k++; ;
            }
            j = 0;
            // por cada linea cortar a los caracters que correspondan
            for (int l = 0; l <= k; l++)
            {
                aux = buf[l];
                while (j < lin.Length)
                {

                    if (aux == null || aux.Length <= 0)
                    {
                        break;
                    }

                    x = (int)b_font.GetWidthPoint(aux, font_size);

                    if (x <= len1)
                    {
                        lin[j++] = aux;
                        break;
                    }
                    i = aux.Length * len1 / x;
                    aux2 = aux.Substring(0, i);
                    // Leading spaces are stripped only from cut pieces; a piece that fits is
                    // stored as it is.
                    while (aux2.Length > 0)
                    {
                        if (aux2[0] == ' ')
                        {
                            aux2 = aux2.Remove(0, 1);
                        }
                        else
                            break;
                    }

                    lin[j++] = aux2;

                    // Removes the i characters just measured, including any leading spaces
                    // stripped from the stored line, and loops to measure the rest again.
                    aux = aux.Remove(0, i);
                }
            }
            return j;

        }
        /// <summary>
        /// Word-aware form of render5 used by text3 and both render4 overloads: the same newline
        /// split and proportional estimate, but the cut moves back to the last space before the
        /// estimate, and that space goes out with the line. A piece that fits loses one leading
        /// space. Returns the number of lines placed in lin, stopping when lin is full.
        /// </summary>
        public int render52(string str, string[] lin, int len1)
        {
            int x, i, j, k, m;
            string aux, aux2, aux3 = string.Empty;
            string[] buf = new string[200];
            for (k = 0; k < 99; k++)
                buf[k] = "";

            k = 0;
            j = 0;
            for (i = 0; i < str.Length; i++)
            {
                if (str[i] != '\n')
                {
                    buf[k] = buf[k] + str[i];
                    continue;
                }
                k++; ;
            }



            j = 0;
            // por cada linea cortar a los caracters que correspondan
            for (int l = 0; l <= k; l++)
            {
                aux = buf[l];
                while (j < lin.Length)
                {

                    if (aux == null || aux.Length <= 0)
                    {
                        break;
                    }
                    x = (int)b_font.GetWidthPoint(aux, font_size);

                    if (x <= len1)
                    {
                        if (aux.Length > 0)
                        {
                            if (aux[0] == ' ')
                            {
                                aux = aux.Remove(0, 1);
                            }
                        }
                        lin[j++] = aux;
                        break;
                    }
                    // Because x is greater than len1 here, with len1 not negative, i is less than
                    // aux.Length, so taking i + 1 characters below stays in range.
                    i = aux.Length * len1 / x;
                    // retrocede a buscar espacio
                    if (i >= aux.Length - 1)
                    {
                        aux3 = aux.Substring(0, i);
                    }
                    else
                    {
                        // Backs up unless the estimated character and the next are both spaces.
                        // For aux "hello world foo" with i 8, the cut lands on 'r'; the last space
                        // before it is at 5, so i becomes 5, the line is "hello " and "world foo"
                        // remains. With no space, or one only at index 0, the cut stays mid-word.
                        if (aux[i] != ' ' || aux[i + 1] != ' ')
                        {
                            m = aux.Substring(0, i).LastIndexOf(' ');
                            if (m > 0)
                                i = m;
                        }

                    }
                    // Takes characters 0 to i inclusive, so a cut at a space keeps that space at
                    // the end of the line and removes it from the remainder.
                    aux3 = aux.Substring(0, i + 1);
                    while (aux3.Length > 0)
                    {
                        if (aux3[0] == ' ')
                        {
                            aux3 = aux3.Remove(0, 1);
                        }
                        else
                            break;
                    }
                    lin[j++] = aux3;
                    aux = aux.Remove(0, i + 1);

                }
            }
            return j;

        }
        /// <summary>
        /// Width of s in points at the current font and size, truncated to an int; this is not in
        /// input units, so a width of 100 points spans about 352 input units.
        /// </summary>
        public int pg_largoText(string s)
        {
            int x = (int)(b_font.GetWidthPoint(s, font_size));
            return x;
        }
        /// <summary>
        /// Fills the rectangle with corners x1,y1 and x2,y2 in a color given by name or as "r,g,b";
        /// returns -1 for a color conv_color rejects, otherwise DrawBox's result.
        /// </summary>
        public int pg_box(int x1, int y1, int x2, int y2, int lsize, string colord)
        {
            int red, green, blue;
            if (conv_color(colord, out red, out green, out blue) < 0)
                return -1;
            return DrawBox(x1, y1, x2, y2, lsize, red, green, blue);
        }
        /// <summary>
        /// Fills the rectangle spanned by the two corners, given in either order, with an RGB fill;
        /// the line width is set, but the path is only filled, not stroked. Returns -9 for a color
        /// outside 0..256 before checking anything else, then -1 if not open and -2 if a corner
        /// lies outside the page bounds.
        /// </summary>
        public int DrawBox(int x1, int y1, int x2, int y2, int lwidth, int red, int green, int blue)
        {
            if (valida_color(red, green, blue) < 0)
                return -9;
            if (abierto != 'S')
                return -1;
            int x1_fin, y1_fin;
            if (conv_mm_p(x1, y1, out x1_fin, out y1_fin) < 0)
                return -2;
            int x2_fin, y2_fin;
            if (conv_mm_p(x2, y2, out x2_fin, out y2_fin) < 0)
                return -2;
            float lwidth2 = conv_pen_mm_p(lwidth);
            cb.SetLineWidth(lwidth2);
            cb.SetRgbColorFill(red, green, blue);
            cb.MoveTo(x1_fin, y1_fin);
            cb.LineTo(x2_fin, y1_fin);
            cb.LineTo(x2_fin, y2_fin);
            cb.LineTo(x1_fin, y2_fin);
            // Fill closes the four-point path implicitly, so no final LineTo back to the start is
            // needed.
            cb.Fill();
            return 0;
        }
        /// <summary>
        /// Line counterpart of pg_box: resolves a named or "r,g,b" color and hands off to DrawLine.
        /// </summary>
        public int pg_line(int x1, int y1, int x2, int y2, int lsize, string colord)
        {
            int red, green, blue;
            if (conv_color(colord, out red, out green, out blue) < 0)
                return -1;
            return DrawLine(x1, y1, x2, y2, lsize, red, green, blue);
        }
        /// <summary>
        /// Strokes a straight segment between the two points with the given pen width, setting the
        /// stroke color rather than the fill color; its return codes match DrawBox.
        /// </summary>
        public int DrawLine(int x1, int y1, int x2, int y2, int lwidth, int red, int green, int blue)
        {
            if (valida_color(red, green, blue) < 0)
                return -9;
            if (abierto != 'S')
                return -1;
            int x1_fin, y1_fin;
            if (conv_mm_p(x1, y1, out x1_fin, out y1_fin) < 0)
                return -2;
            int x2_fin, y2_fin;
            if (conv_mm_p(x2, y2, out x2_fin, out y2_fin) < 0)
                return -2;
            float lwidth2 = conv_pen_mm_p(lwidth);
            cb.SetLineWidth(lwidth2);
            cb.SetRgbColorStroke(red, green, blue);
            cb.MoveTo(x1_fin, y1_fin);
            cb.LineTo(x2_fin, y2_fin);
            cb.Stroke();
            return 0;
        }
        private int valida_color(int red, int green, int blue)
        {
            if (red < 0 || red > 256)
                return -1;
            if (green < 0 || green > 256)
                return -1;
            if (blue < 0 || blue > 256)
                return -1;

            return 0;
        }
        /// <summary>
        /// Converts a pen width from input units to points: 5 gives 5 / 3.527777, about 1.42
        /// points. The result is a float, so a thin width keeps its fraction.
        /// </summary>
        private float conv_pen_mm_p(int i_size)
        {
            float x1_fin = (float)((float)i_size / 3.527777);
            return x1_fin;
        }
        /// <summary>
        /// Converts one x value to whole points with the same 10..size_x check as conv_mm_p but no
        /// flip; out of range gives -1, which callers catch by rejecting any result up to 10.
        /// </summary>
        private int conv_mm2(int x)
        {
            if (x < 10 || x > this.size_x)
                return -1;
            return (int)(x / 3.527777);
        }
        /// <summary>
        /// Checks a point against the page bounds, returning -1 for x and -2 for y, each valid from
        /// 10 up to its size inclusive, then converts it to truncated PDF points. In portrait,
        /// (100, 100) gives x 100 / 3.5277 = 28 and y (2720 - 100) / 3.5277 = 742.
        /// </summary>
        private int conv_mm_p(int x_in, int y_in, out int x_out, out int y_out)
        {
            x_out = 0; // ASIGNA VALOR POR NO DAR ERROR EN C# 
            y_out = 0;
            if (x_in < 10 || x_in > this.size_x)
                return -1;
            if (y_in < 10 || y_in > this.size_y)
                return -2;

            // Inputs count y down from the top while PDF counts up from the bottom, so y is
            // flipped against size_y before scaling.
            int y_in2 = this.size_y - y_in;

            x_out = (int)(x_in / 3.5277777);
            y_out = (int)(y_in2 / 3.5277777);
            return 0;
        }
        /// <summary>
        /// Turns a color name or an "r,g,b" decimal triple into channels, returning 0 or -1. Null,
        /// empty, TRANSP and TRANSPARENT are rejected before the switch, so callers treat them as
        /// errors.
        /// </summary>
        private int conv_color(string c, out int red, out int green, out int blue)
        {
            int i = 0;
            red = 0; blue = 0; green = 0;
            if (c == null || c == "")
                return -1;
            if (c == "TRANSP")
                return -1;
            if (c == "TRANSPARENT")
                return -1;
            switch (c)
            {
                case "":
                case " ":
                case "WHITE":
                case "BLANCO":
                    // rgb
                    red = 255;
                    green = 255;
                    blue = 255;
                    return 0;


                case "BLUE":
                case "AZUL":
                    red = 0;
                    green = 0;
                    blue = 255;
                    return 0;

                case "GRAY":
                case "GRIS":
                    red = 175;
                    green = 175;
                    blue = 175;
                    return 0;

                case "BLACK":
                case "NEGRO":
                    red = 0;
                    green = 0;
                    blue = 0;
                    return 0;

                case "RED":
                case "ROJO":
                    red = 255;
                    green = 0;
                    blue = 0;
                    return 0;

                case "GREEN":
                case "VERDE":
                    red = 0;
                    green = 255;
                    blue = 0;
                    return 0;

                // Anything else is parsed as "r,g,b": red and green must each be followed by a
                // comma, and only digits are accepted, so "10, 20, 30" fails at the space.
                default:
                    i = sigtok(c, i, out red);
                    if (i < 0)
                        return -1;
                    break; ;
            }

            i = sigtok(c, i, out green);
            if (i < 0)
                return -1;
            // The last field has no comma after it, so its result is not tested: "10,20,30" gives
            // 10, 20, 30, and "10,20" gives blue 0 and still succeeds. No channel is range-checked
            // here; DrawBox and DrawLine check through valida_color.
            i = sigtok(c, i, out blue);
            return 0;
        }
        /// <summary>
        /// Reads a decimal number starting at index i up to the next comma and returns the index
        /// just past that comma. It returns -1 when the end of line comes first, even just after a
        /// trailing comma, or when line is null, and -2 at any character other than a digit or
        /// comma; color2 keeps the digits read so far. From 0, "10,20,30" sets 10 and returns 3.
        /// </summary>
        public int sigtok(string line, int i, out int color2)
        {


            color2 = 0;
            if (line == null)
                return -1;
            for (; i < line.Length; i++)
            {
                int j;
                char k = line[i];
                if (k == ',')
                {
                    i++;
                    break;
                }
                if (k < '0' || k > '9')
                {
                    return -2;
                }
                j = (int)k - (int)'0';
                if (j >= 0 && j <= 9)
                {
                    color2 = color2 * 10 + j;
                }
            }
            if (i == line.Length)
                i = -1;
            return i;
        }

        public int pg_image(string arch, int x1, int y1, int x2, int y2, char box)
        {
            if (abierto != 'S')
                return -1;
            int x1_fin, y1_fin;
            if (conv_mm_p(x1, y1, out x1_fin, out y1_fin) < 0)
                return -2;
            int x2_fin, y2_fin;
            if (conv_mm_p(x2, y2, out x2_fin, out y2_fin) < 0)
                return -2;
            // Width is x2 minus x1 in points, while height is the absolute difference of the y
            // values: in portrait, (100,100) to (600,400) gives 170 - 28 = 142 by 742 - 657 = 85
            // points.
            int x3, y3;
            x3 = x2_fin - x1_fin;
            if (y2_fin > y1_fin)
                y3 = y2_fin - y1_fin;
            else
                y3 = y1_fin - y2_fin;
            if (!File.Exists(arch))
                return -1;

            try
            {
                FileStream fs = new FileStream(arch, FileMode.Open, FileAccess.Read);
                int largo = (int)fs.Length;
                byte[] imagen = new byte[largo];
                fs.Read(imagen, 0, largo);
                fs.Close();
                iTextSharp.text.Image I = iTextSharp.text.Image.GetInstance(imagen);
                // The lower-left corner goes at x1 and the converted y2, which is the bottom edge
                // when y2 is the larger input, since inputs count down from the top.
                I.SetAbsolutePosition(x1_fin, y2_fin);
                I.ScaleAbsolute(x3, y3);
                document.Add(I);
                if (box == 'S')
                {
                    DrawLine(x1, y1, x2, y1, 5, 255, 255, 255);
                    DrawLine(x1, y1, x1, y2, 5, 255, 255, 255);
                    DrawLine(x1, y2, x2, y2, 5, 255, 255, 255);
                    DrawLine(x2, y2, x2, y1, 5, 255, 255, 255);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Img:" + e.ToString());
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Same placement and scaling as pg_image, but takes encoded image bytes directly, and
        /// iText works out the format from the bytes themselves.
        /// </summary>
        public int pg_image4(byte[] imagen, int x1, int y1, int x2, int y2, string tipo_i)
        {
            if (abierto != 'S')
                return -1;
            int x1_fin, y1_fin;
            if (conv_mm_p(x1, y1, out x1_fin, out y1_fin) < 0)
                return -2;
            int x2_fin, y2_fin;
            if (conv_mm_p(x2, y2, out x2_fin, out y2_fin) < 0)
                return -2;
            int x3, y3;
            x3 = x2_fin - x1_fin;
            if (y2_fin > y1_fin)
                y3 = y2_fin - y1_fin;
            else
                y3 = y1_fin - y2_fin;
            try
            {
                tipo_i = tipo_i.ToLower();

                iTextSharp.text.Image I = iTextSharp.text.Image.GetInstance(imagen);
                I.SetAbsolutePosition(x1_fin, y2_fin);
                I.ScaleAbsolute(x3, y3);
                document.Add(I);
            }
            catch (Exception e)
            {
                Console.WriteLine("Img:" + e.ToString());
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// Starts a new page; it does not check the open flag, so it needs an open document.
        /// </summary>
        public void new_page()
        {
            //continuacion de la pagina
            document.NewPage();
        }
        /// <summary>
        /// Int form of barcode2: 0 when it returns an empty string, -1 for any error message, which
        /// is discarded.
        /// </summary>
        public int barcode(string tipo, string colord, int x1, int y1, int ancho, int largo, string str)
        {
            string ret_s = barcode2(tipo, colord, x1, y1, ancho, largo, str);
            int ret_i = 0;
            if (ret_s != "")
                ret_i = -1;
            return ret_i;
        }
        /// <summary>
        /// Draws a QR, PDF417, CODE128, CODE39 or GDE39 barcode for str with its lower-left corner
        /// at x1,y1 and returns "" on success or an error message. Checks run in order: open flag,
        /// position, type, then color, and a y1 beyond the page is pulled in to size_y - 1 rather
        /// than rejected. The color applies only to CODE128 and the two Code 39 types.
        /// </summary>
        public string  barcode2(string tipo, string colord, int x1, int y1, int ancho, int largo, string str)
        {
            if (abierto != 'S')
                return "Documento NO Abierto";
            iTextSharp.text.Image img1 = null;
            if (y1 > size_y)
                y1 = size_y - 1;
            int x_fin, y_fin;
            int i9 = conv_mm_p(x1, y1, out x_fin, out y_fin);
            if (i9 < 0)
                return "Error convertir UM a MM x1=" + x1 + "  y1=" + y1 + "  i9=" + i9 + "  sizeX=" + this.size_x + "  sizeY=" + size_y;

            int ancho_fin, largo_fin;
            ancho_fin = (int)((float)ancho / 3.527777);
            largo_fin = (int)((float)largo / 3.527777);
            switch (tipo)
            {
                case "QR":
                case "PDF417":
                case "CODE128":
                case "CODE39":
                case "GDE39":
                    break;

                default:
                    return "Tipo Barra Invalido:" + tipo;
            }
            int red2, green2, blue2;
            if (conv_color(colord, out red2, out green2, out blue2) < 0)
                return "Error Color:" + colord;

            try
            {
                switch (tipo)
                {
                    case "PDF417":
                        BarcodePdf417 p417 = new BarcodePdf417();
                        // PDF417 text is uppercased and limited to printable ASCII plus line
                        // feeds, then each line feed becomes CR LF before ASCII encoding; a CR
                        // already in the text is refused, so CR only appears inside those pairs.
                        str = str.ToUpper();
                        for (int j = 0; j < str.Length; j++)
                        {
                            if (str[j] != 13 && str[j] != 10 && str[j] < 32)
                                return "Texto tiene caracteres extraneos";
                            if (str[j] >= 128)
                                return "Texto tiene caracteres mayores a ASCII 128";
                            if (str[j] == 13)
                                return "Texto tiene ASCII(13)";                          
                        }
                        str = str.Replace("\n", System.Text.Encoding.ASCII.GetString(new byte[] { 13, 10 }));

                        ASCIIEncoding encoding2 = new ASCIIEncoding();
                        byte[] bytedata2 = encoding2.GetBytes(str);

                        p417.Text = bytedata2;
                        img1 = p417.GetImage();
                        // Height is scaled YHeight times as much as width, stretching each row
                        // relative to the module width.
                        img1.ScalePercent(80, 80 * p417.YHeight);
                        break;

                    case "CODE128":
                        Barcode128 cod128 = new Barcode128();
                        cod128.Code = str;
                        // Bars are drawn in the chosen color on a white background.
                        img1 = cod128.CreateImageWithBarcode(this.cb, new BaseColor(red2, green2, blue2), new BaseColor(255, 255, 255));
                        break;

                    case "CODE39":
                        // Only control characters are refused here; other characters are passed to
                        // Barcode39 as they are.
                        for (int j = 0; j < str.Length; j++)
                        {
                            char ch1 = str[j];
                            if (ch1 < ' ')
                                return "Text tiene char < blanco";
                        }
                        Barcode39 code39 = new Barcode39();
                        code39.Code = str;
                        // StartStopText false leaves the start and stop characters out of the
                        // printed text.
                        code39.StartStopText = false;
                        img1 = code39.CreateImageWithBarcode(this.cb, new BaseColor(red2, green2, blue2), new BaseColor(255, 255, 255));
                        break;
                    case "GDE39":
                        for (int j = 0; j < str.Length; j++)
                        {
                            char ch1 = str[j];
                            if (ch1 < ' ')
                                return "Text tiene char < blanco";
                        }
                        Barcode39 gde39 = new Barcode39();
                        gde39.Code = str;
                        gde39.StartStopText = false;
                        // Code 39 with bars 36 high and a module width 1.8 times the default.
                        gde39.BarHeight = 36;
                        gde39.X = gde39.X * 1.8f;
                        img1 = gde39.CreateImageWithBarcode(this.cb, new BaseColor(red2, green2, blue2), new BaseColor(255, 255, 255));
                        break;
                    case "QR":
                        // Same text rules as PDF417, except that character code 209 is let through
                        // although it is above 128.
                        str = str.ToUpper();
                        for (int j = 0; j < str.Length; j++)
                        {
                            if (str[j] != 13 && str[j] != 10 && str[j] < 32)
                                return "Texto tiene caracteres extraneos";
                            if (str[j] == 209)
                                continue;
                            if (str[j] >= 128)
                                return "Texto tiene caracteres mayores a ASCII 128";
                            if (str[j] == 13)
                                return "Texto tiene ASCII(13)";
                        }
                        str = str.Replace("\n", System.Text.Encoding.ASCII.GetString(new byte[] { 13, 10 }));
                        // The width and height are passed in their raw units, not converted to
                        // points.
                        // iTextSharp.LGPLv2.Core no trae BarcodeQRCode: la matriz la da ZXing
                        var qrc = new ZXing.QrCode.QRCodeWriter().encode(str, ZXing.BarcodeFormat.QR_CODE, ancho, largo);
                        // Copies the ZXing matrix row by row into one 8-bit gray sample per pixel:
                        // index j maps to column j % Width and row j / Width, and a set pixel
                        // becomes 0 for black, an unset one 255 for white.
                        byte[] pix = new byte[qrc.Width * qrc.Height];
                        for (int j = 0; j < pix.Length; j++)
                            pix[j] = (byte)(qrc[j % qrc.Width, j / qrc.Width] ? 0 : 255);
                        // Raw image of Width by Height pixels with one 8-bit component, matching
                        // the pix layout above.
                        img1 = iTextSharp.text.Image.GetInstance(qrc.Width, qrc.Height, 1, 8, pix);
                        break;
                }

                // The position is the image's lower-left corner, so the barcode extends upward
                // from y1 on the page.
                img1.SetAbsolutePosition(x_fin, y_fin);
                document.Add(img1);
            }
            catch (Exception e)
            {
                // Any exception from iText or ZXing comes back as a message with the type and text
                // instead of being thrown.
                return "Img Barcode " + tipo + " str=" + str + " error=" + e.ToString();
            }
            return "";
        }

    }
}
