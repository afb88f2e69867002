/*
 * Reads eight command-line values, passes them to the Timbres call of a CartaPorteSoapClient and
 * writes the returned records to an XML file before closing. Everything runs in Form1_Load, which
 * InitializeComponent hooks to the Load event. The first argument, opcion, chooses both the XML
 * layout and the file name: options 1 to 3 write CARTA_PORTE.xml and option 4 writes ADDENDAS.xml.
 * Each layout sits under a single VFPData root. Any exception raised after the arguments are read
 * is shown in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Xml;

namespace licencias
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container for components. Dispose releases it when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

        public Form1()
		{
			// Besides setting up the window, this attaches Form1_Load to Load, so all the work
			// happens when the form first loads.
			InitializeComponent();
		}

        private void Form1_Load(object sender, EventArgs e)
        {
            // Hides the shared form held in Elementos, so that field must already be assigned when
            // this form loads.
            Elementos.frmPrincipal.Hide();
            // Element 0 of GetCommandLineArgs is the program path, so the eight values are read
            // from positions 1 to 8 in this fixed order.
            string opcion = Environment.GetCommandLineArgs()[1];

            // The company RFC and company user are upper-cased before sending. The passwords, user
            // and names are sent exactly as given.
            string rfc_empresa = Environment.GetCommandLineArgs()[2].ToUpper();
            string usuario_empresa = Environment.GetCommandLineArgs()[3].ToUpper();
            string clave_empresa = Environment.GetCommandLineArgs()[4];
            string usuario = Environment.GetCommandLineArgs()[5];
            string clave = Environment.GetCommandLineArgs()[6];
            string nombre_usuario = Environment.GetCommandLineArgs()[7];
            string nombre_equipo = Environment.GetCommandLineArgs()[8];

            try
            {
                var respuesta = new dorviVex.CartaPorteSoapClient();
                // ToList materializes the service result, so the switch below iterates a local
                // list. Network or service faults land in the catch block.
                var licencia = respuesta.Timbres(opcion, rfc_empresa, usuario_empresa, clave_empresa, usuario, clave, nombre_usuario, nombre_equipo).ToList();

                XmlDocument documento = new XmlDocument();
                XmlDeclaration xmldata = documento.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement roothasta = documento.DocumentElement;
                // DocumentElement is still null on an empty document, and InsertBefore with a null
                // reference node appends. The declaration therefore becomes the first node, ahead
                // of the root added next.
                documento.InsertBefore(xmldata, roothasta);

                // VFPData is the document's only root. Every option builds its elements beneath
                // it.
                XmlElement actualizacion = documento.CreateElement("VFPData");
                documento.AppendChild(actualizacion);

                // Only "1" to "4" build and save a file. Any other value falls to default, which
                // writes nothing and does not call Close.
                switch (opcion)
                {
                    // Fields are appended flat into one datos element with no per-item wrapper.
                    // For example, two records give datos twelve children, LICENCIA_ID through
                    // FECHA_VIGENCIA and then the same six names again, so readers must take them
                    // in groups of six.
                    case "1":
                        XmlElement datos = documento.CreateElement("datos");
                        actualizacion.AppendChild(datos);

                        foreach (var item in licencia)
                        {
                            // The message box is modal and waits for the user. The record's fields
                            // are still written afterwards.
                            if (!string.IsNullOrEmpty(item.Error?.ToString()))
                            {
                                MessageBox.Show(item.Error.ToString());
                            }

                            XmlElement licencias = documento.CreateElement("LICENCIA_ID");
                            licencias.AppendChild(documento.CreateTextNode(item.Licencia_id?.ToString()));
                            datos.AppendChild(licencias);

                            XmlElement rfc = documento.CreateElement("RFC");
                            rfc.AppendChild(documento.CreateTextNode(item.RFC?.ToString()));
                            datos.AppendChild(rfc);

                            XmlElement est = documento.CreateElement("ESTATUS");
                            est.AppendChild(documento.CreateTextNode(item.Estatus?.ToString()));
                            datos.AppendChild(est);

                            XmlElement men = documento.CreateElement("MENSAJE");
                            men.AppendChild(documento.CreateTextNode(item.Mensaje?.ToString()));
                            datos.AppendChild(men);

                            XmlElement sal = documento.CreateElement("SALDO_TIMBRES");
                            sal.AppendChild(documento.CreateTextNode(item.Saldo_timbre?.ToString()));
                            datos.AppendChild(sal);

                            XmlElement vig = documento.CreateElement("FECHA_VIGENCIA");
                            vig.AppendChild(documento.CreateTextNode(item.Fecha?.ToString()));
                            datos.AppendChild(vig);

                        }
                        // A relative path resolves against the current working directory, and an
                        // existing file is overwritten. If Save throws, Close is skipped and the
                        // catch block shows the error.
                        documento.Save("CARTA_PORTE.xml");
                        this.Close();
                        break;

                    case "2":
                        XmlElement lincenses = documento.CreateElement("datos");
                        actualizacion.AppendChild(lincenses);

                        foreach (var item in licencia)
                        {
                            if (!string.IsNullOrEmpty(item.Error?.ToString()))
                            {
                                MessageBox.Show(item.Error.ToString());
                            }

                            // This layout matches option 1 except for this element name. XML names
                            // are case-sensitive, so readers must expect licencia_ID here rather
                            // than LICENCIA_ID.
                            XmlElement licencias = documento.CreateElement("licencia_ID");
                            licencias.AppendChild(documento.CreateTextNode(item.Licencia_id?.ToString()));
                            lincenses.AppendChild(licencias);

                            XmlElement rfc = documento.CreateElement("RFC");
                            rfc.AppendChild(documento.CreateTextNode(item.RFC?.ToString()));
                            lincenses.AppendChild(rfc);

                            XmlElement est = documento.CreateElement("ESTATUS");
                            est.AppendChild(documento.CreateTextNode(item.Estatus?.ToString()));
                            lincenses.AppendChild(est);

                            XmlElement men = documento.CreateElement("MENSAJE");
                            men.AppendChild(documento.CreateTextNode(item.Mensaje?.ToString()));
                            lincenses.AppendChild(men);

                            XmlElement sal = documento.CreateElement("SALDO_TIMBRES");
                            sal.AppendChild(documento.CreateTextNode(item.Saldo_timbre?.ToString()));
                            lincenses.AppendChild(sal);

                            XmlElement vig = documento.CreateElement("FECHA_VIGENCIA");
                            vig.AppendChild(documento.CreateTextNode(item.Fecha?.ToString()));
                            lincenses.AppendChild(vig);

                        }
                        documento.Save("CARTA_PORTE.xml");
                        this.Close();
                        break;

                    case "3":
                        XmlElement documentos = documento.CreateElement("datos");
                        actualizacion.AppendChild(documentos);

                        foreach (var item in licencia)
                        {
                            // Each record gets its own documento element appended directly to
                            // VFPData, holding six fields about the stamped document: type, date,
                            // folio, stamp quantity, user and machine.
                            XmlElement doc = documento.CreateElement("documento");
                            actualizacion.AppendChild(doc);

                            XmlElement type = documento.CreateElement("Tipo");
                            type.AppendChild(documento.CreateTextNode(item.Tipo?.ToString()));
                            doc.AppendChild(type);

                            XmlElement date = documento.CreateElement("Fecha");
                            date.AppendChild(documento.CreateTextNode(item.Fecha?.ToString()));
                            doc.AppendChild(date);

                            XmlElement fol = documento.CreateElement("Folio");
                            fol.AppendChild(documento.CreateTextNode(item.Folio?.ToString()));
                            doc.AppendChild(fol);

                            XmlElement qty = documento.CreateElement("Cantidad_timbre");
                            qty.AppendChild(documento.CreateTextNode(item.Cantidad_timbre?.ToString()));
                            doc.AppendChild(qty);

                            XmlElement user = documento.CreateElement("Nombre_Usuario");
                            user.AppendChild(documento.CreateTextNode(item.Nombre_Usuario?.ToString()));
                            doc.AppendChild(user);

                            XmlElement pc = documento.CreateElement("Nombre_Equipo");
                            pc.AppendChild(documento.CreateTextNode(item.Nombre_Equipo?.ToString()));
                            doc.AppendChild(pc);
                        }
                        documento.Save("CARTA_PORTE.xml");
                        this.Close();
                        break;

                    case "4":
                        // Option 4 has no datos wrapper. Each record becomes a dato element under
                        // VFPData, with LICENCIA in place of SALDO_TIMBRES. The result is saved to
                        // ADDENDAS.xml instead of CARTA_PORTE.xml.
                        foreach (var item in licencia)
                        {
                            XmlElement actuali = documento.CreateElement("dato");
                            actualizacion.AppendChild(actuali);
                            if (!string.IsNullOrEmpty(item.Error?.ToString()))
                            {
                                MessageBox.Show(item.Error.ToString());
                            }

                            XmlElement licencias = documento.CreateElement("LICENCIA_ID");
                            licencias.AppendChild(documento.CreateTextNode(item.Licencia_id?.ToString()));
                            actuali.AppendChild(licencias);

                            XmlElement rfc = documento.CreateElement("RFC");
                            rfc.AppendChild(documento.CreateTextNode(item.RFC?.ToString()));
                            actuali.AppendChild(rfc);

                            XmlElement est = documento.CreateElement("ESTATUS");
                            est.AppendChild(documento.CreateTextNode(item.Estatus?.ToString()));
                            actuali.AppendChild(est);

                            XmlElement men = documento.CreateElement("MENSAJE");
                            men.AppendChild(documento.CreateTextNode(item.Mensaje?.ToString()));
                            actuali.AppendChild(men);

                            XmlElement lic = documento.CreateElement("LICENCIA");
                            lic.AppendChild(documento.CreateTextNode(item.Licencia?.ToString()));
                            actuali.AppendChild(lic);

                            XmlElement caduci = documento.CreateElement("FECHA_VIGENCIA");
                            caduci.AppendChild(documento.CreateTextNode(item.Fecha_Vigencia.ToString()));
                            actuali.AppendChild(caduci);
                        }
                        documento.Save("ADDENDAS.xml");
                        this.Close();
                        break;

                    default:

                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Close is not reached on this path, so the
                // form stays open.
                MessageBox.Show(ex.Message);
            }
        }

        #region Dispose
        /// <summary>
        /// Standard form disposal: the designer container is released on explicit disposal, then
        /// the base form cleans up its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Designer-generated setup: it loads the icon from resources, makes the form an MDI
		/// container with a fixed maximize state, and subscribes Form1_Load.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(912, 629);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Kardex";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
	}
}
