using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace lib_pdf
{
	public class Pdf_imp
	{
		/// <summary>
		/// Text positions must fall within 0..5000 inclusive on both axes, or the text methods
		/// return -2.
		/// </summary>
		private const int X_MAX = 5000;
		private const int Y_MAX = 5000;

		private char pg_abierto = 'N';
		public Pdf_itext pdf_doc;
		public int resta_y = 0;
		public bool has_page = false;

		public Pdf_imp()
		{
		}

		// pg_open(): open a pdf 
		public int pg_open(Stream arch, String orienta)
		{
			// The flag is cleared before validation, so any failed open leaves every drawing call
			// returning -99 until an open succeeds.
			pg_abierto = 'N';

			// An empty orientation returns -1. A null one throws, because Length is read before
			// any null check.
			if (orienta.Length <= 0)
				return (-1);

			char ori = orienta [0];
			if (ori != 'L' && ori != 'P')
				return (-9);

			// An existing Pdf_itext is reused across opens instead of being replaced.
			if (pdf_doc == null)
				pdf_doc = new Pdf_itext ();

			int res = pdf_doc.open (arch, ori);
			if (res < 0)
				return res;

			pg_abierto = 'S';
			return (0);
		}  

		//  pg_open_template: define a size rectangle as a pdf page
		public int pg_open_template(int ancho, int largo)
		{
			if (pg_abierto == 'N')
				return (-99);		//no abierto.

			if (pdf_doc == null)
				return (-82);

			int r =  pdf_doc.openTemplate(ancho, largo);
			return r;
		} 

		//  pg_add_template: add any object on the current pdf page
		public int pg_add_template(int posX, int posY)
		{
			if (pg_abierto == 'N')
				return (-99);			// not opened.

			if (pdf_doc == null)
				return (-82);

			int rc = pdf_doc.addTemplate(posX, posY);
			return (rc);
		} 

		//  pg_write_template: write any text in to current template

		public int pg_write_template(String text)
		{
			if (text.Length > 4000)									// text lenght
				return (-1);
			if (pg_abierto == 'N')
				return (-99);											// not opened.
			if (pdf_doc == null)
				return (-82);
			if (text.Length <= 0)
				return (0);
		
			int r = pdf_doc.writeTemplate(text);						// write a text in formated mode.
			return (r);
		}

		//  Caja o Box 
		public int pg_box(int x1, int y1, int x2, int y2, int pen, string color)
		{
			if (pg_abierto == 'N')
				return (-99);			// no abierto.

			if (pdf_doc == null)
				return (-82);

			// The y shift applies only when resta_y is positive. It affects boxes and lines but
			// not text, images or templates. For example, with resta_y 100, y1 250 is drawn at
			// 150.
			if (resta_y > 0) {
				y1 = y1 - resta_y;
				y2 = y2 - resta_y;
			}
			int r = pdf_doc.pg_box(x1,y1,x2, y2, pen, color);
			has_page = true;
			return (r);
		}

		//  Caja o Box  usando lineas 
		public int pg_box2(int x1, int y1, int x2, int y2, int pen, string color)
		{
			if (pg_abierto == 'N')
				return (-99);			// no abierto.

			if (pdf_doc == null)
				return (-82);
			if (resta_y > 0) {
				y1 = y1 - resta_y;
				y2 = y2 - resta_y;
			}
			// Only the status of the last of the four lines is returned; earlier failures are
			// overwritten.
			int r = pdf_doc.pg_line(x1,y1,x1, y2, pen, color);
			r = pdf_doc.pg_line(x1,y1,x2, y1, pen, color);
			r = pdf_doc.pg_line(x2,y1,x2, y2, pen, color);
			r = pdf_doc.pg_line(x1,y2,x2, y2, pen, color);
			has_page = true;
			return (r);
		}
		//  Linea 
		public int pg_line(int x1, int y1, int x2, int y2, int pen, string color)
		{
			if (pg_abierto == 'N')
				return (-99);		//no abierto.

			if (pdf_doc == null)
				return (-82);

			if (resta_y > 0) {
				y1 = y1 - resta_y;
				y2 = y2 - resta_y;
			}
			// This line's status is discarded and the method always returns 0 once the document is
			// open.
			int r = pdf_doc.pg_line(x1,y1,x2, y2,(int)pen, color);
			has_page = true;
			return (0);
		}

		//  pg_image: print an image file into pdf page
		public int pg_image(String arch, int x1, int y1, int x2, int y2, String box)
		{
			if (pg_abierto == 'N')
				return (-99);		//no abierto.
		
			if (pdf_doc == null)
				return (-82);
			
			int r = -85;
			// Only the first character of box is passed on, so an empty string throws here.
			r = pdf_doc.pg_image(arch,  x1,  y1,  x2,  y2,  box[0]);
			has_page = true;
			return r;
		}

		//  pg_image4: Graba una imagen desde bytes
		public int pg_image4(Byte[] imagen, int x1, int y1, int x2, int y2, String tipo_i)
		{
			if (pg_abierto == 'N')
				return (-99);		//no abierto.
		
			if (pdf_doc == null)
				return (-82);
			if (imagen == null || imagen.Length <= 0)
				return(-71);
			
			var r = (int) -85;
			r = pdf_doc.pg_image4(imagen,  x1,  y1,  x2,  y2, tipo_i);
			has_page = true;
			return r;
		}

		//  pg_font: set the current font

		public int pg_font(String fontx, int size, String colorf, String colorb, String modo)
		{
			if (pg_abierto == 'N')
				return (-99);	// not opened

			if (pdf_doc == null)
				return (-82);

			fontx = fontx.ToUpper ();
			int r = pdf_doc.font (fontx, size, modo, colorf, colorb);
			// Font errors are moved into their own range. For example, r = -3 comes back as -8603.
			if (r < 0)
				return (-8600 + r);
			// Setting a font counts as page content, so a later pg_print will close the document.
			has_page = true;
			return r;
		}

		//  pg_text: printa un texto en un lugar 

		public int pg_text(String str, int x1, int y1)
		{
			// Length and bounds are checked before the open check, so -1 or -2 can come back even
			// when no document is open.
			if (str.Length > 4000)									// texto muy Largo.
				return (-1);
			if (x1 < 0 || y1 < 0 || x1 > X_MAX || y1 > Y_MAX)
				return (-2);										// Fuera de los limites.
			if (pg_abierto == 'N')
				return (-99);										// no abierto.
			if (pdf_doc == null)
				return (-82);
			// Empty text returns 0 without drawing, and has_page stays unchanged.
			if (str.Length <= 0)
				return (0);
		
			int r = -85;
			r = pdf_doc.text2(str, x1, y1);							// despliega un texto
			has_page = true;
			return r;
		}

		//  pg_text_center: printe un texto centrado 

		public int pg_text_c(String str, int x1, int y1, int x2)
		{
			// Centred text accepts up to 8000 characters, while the other text methods stop at
			// 4000.
			if (str.Length > 8000)									// texto muy Largo.
				return (-1);
			if (x1 < 0 || y1 < 0 || x1 > X_MAX || y1 > Y_MAX)
				return (-2);										// Fuera de los limites.
			if (pg_abierto == 'N')
				return (-99);										// no abierto.

			if (pdf_doc == null)
				return (-82);

			if (str.Length <= 0)
				return (0);
		
			int r = -85;

			r = pdf_doc.text3(str, x1, y1, x2);								// despliega un texto
			has_page = true;
			return r;
		}

		//  pg_text_right: printe un texto a la derecha

		public int pg_text_d(String str, int x1, int y1, int x2)
		{
			if (str.Length > 4000)										//texto muy Largo.
				return (-1);
			if (x1 < 0 || y1 < 0 || x1 > X_MAX || y1 > Y_MAX)
				return (-2);											// Fuera de los limites.
			if (pg_abierto == 'N')
				return (-99);											// no abierto.
			if (pdf_doc == null)
				return (-82);
			if (str.Length <= 0)
				return (0);
		
			var r = -85;
			r = pdf_doc.text_right(str, x1, y1, x2);						// despliega un texto
			has_page = true;
			return r;
		}

		//  pg_render : printe un texto rectangulo

		public int pg_render(String str, int x1, int y1, int x2)
		{
			if (str.Length > 4000)									// texto muy Largo.
				return (-1);
			if (x1 < 0 || y1 < 0 || x1 > X_MAX || y1 > Y_MAX)
				return (-2);										// Fuera de los limites.
			if (pg_abierto == 'N')
				return (-99);										// no abierto.
			if (pdf_doc == null)
				return (-82);
			if (str.Length <= 0)
				return (0);
		
			// Wrapped text sets has_page. A document holding only render output is
			// therefore closed by pg_print.
			int r = -85;
			r = pdf_doc.render4(str, x1, y1, x2);						// despliega un texto
			has_page = true;
			return r;
		}

		public int pg_render(String str, int x1, int y1, int x2, int largo) {
			if (str.Length > 4000)									// texto muy Largo.
				return (-1);
			if (x1 < 0 || y1 < 0 || x1 > X_MAX || y1 > Y_MAX)
				return (-2);										// Fuera de los limites.
			if (pg_abierto == 'N')
				return (-99);										// no abierto.

			if (pdf_doc == null)
				return (-82);
			if (str.Length <= 0)
				return (0);

			int r = -85;
			r = pdf_doc.render4(str, x1, y1, x2, largo);						// despliega un texto
			has_page = true;
			return r;
		}

		//  pg_print
		public int pg_print()
		{
			if (pg_abierto == 'N')
				return (-99);	// not opened
			if (pdf_doc == null)
				return (-82);
			// The document is closed only after some call has set has_page. Otherwise pg_print
			// returns 0 and leaves it open.
			if (has_page)
				pdf_doc.close ();
			return (0);
		}

		//  pg_pagina

		public int pg_pagina()
		{
			if (pg_abierto == 'N')
				return (-99);	// not opened
			if (pdf_doc == null)
				return (-82);
			pdf_doc.new_page ();
			has_page = true;
			return (0);
		}

		// método para conocer un número de pixeles (largo) que llevará un texto.
		public int pg_largoText(String s)
		{
			// This has no open or null checks, so it throws when called before pg_open has created
			// pdf_doc.
			return pdf_doc.pg_largoText (s);
		}
	}
}
