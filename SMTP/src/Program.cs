/*
 * Sends one email whose server, port, sender display name, recipients, subject, body and
 * attachments come from a fixed-path text file, read one value per line. Each line's position
 * selects its role, and recipients and attachments are added to the message as soon as their line
 * is read. After the whole file is read, the code sets the sender, subject and body, configures
 * the SMTP client and sends. Results and errors are printed to the console, and then the process
 * exits.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.IO;

namespace SMTP
{

    class Program
    {
        static void Main(string[] args)
        {
            //Construimos el mensaje (texto del mensaje, receptores, nombre del archivo adjunto, etc)
            MailMessage oMail = new MailMessage();
            //Establecemos el servidor smtp
            System.Net.Mail.SmtpClient oSmtp = new System.Net.Mail.SmtpClient();
            // Every field starts empty because the checks below use the empty string to mean "not
            // set on this line".
            string Dir_remitente, De, Usuario, Para, CC, Asunto, Mensaje, Archivo, Servidor, Puerto;
            Dir_remitente = "";
            De = "";
            Usuario = "";
            Para = "";
            CC = "";
            Asunto = "";
            Mensaje = "";
            Archivo = "";
            Servidor = "";
            Puerto = "";
            string MailTxt = @"C:\A\MAIL.TXT";
            int con = 0;
            string line;

            // The reader is opened before either try block, so the handlers below do not catch a
            // failure to open this file.
            System.IO.StreamReader file = new StreamReader(MailTxt);
            while ((line = file.ReadLine()) != null)
            {
                // Zero-based line roles: 0 server, 1 port, 2 and 4 ignore the line text, 3 display
                // name, 5–9 To addresses, 10–14 CC addresses, 15 subject, 16 body, 17–26
                // attachment paths. Lines beyond 26 match no case and are ignored.
                switch (con)
                {
                    case 0:
                        Servidor = line;
                        break;
                    case 1:
                        Puerto = line;
                        break;
                    case 2:
                        // The third line's text is not used; the sender address is always this
                        // fixed value.
                        Dir_remitente = "remitente@correo.example";
                        break;
                    case 3:
                        De = line;
                        break;
                    case 4:
                        // The fifth line's text is not used. Usuario gets this fixed value, which
                        // later becomes the second argument of the NetworkCredential.
                        Usuario = "PASSWORD_PLACEHOLDER";
                        break;
                    case 5:
                        // Reusing Para across several cases works because each value is added to
                        // To and cleared later in the same iteration. Five lines therefore give
                        // five recipients.
                        Para = line;
                        break;
                    case 6:
                        Para = line;
                        break;
                    case 7:
                        Para = line;
                        break;
                    case 8:
                        Para = line;
                        break;
                    case 9:
                        Para = line;
                        break;
                    case 10:
                        CC = line;
                        break;
                    case 11:
                        CC = line;
                        break;
                    case 12:
                        CC = line;
                        break;
                    case 13:
                        CC = line;
                        break;
                    case 14:
                        CC = line;
                        break;
                    case 15:
                        Asunto = line;
                        break;
                    case 16:
                        Mensaje = line;
                        break;
                    case 17:
                        Archivo = line;
                        break;
                    case 18:
                        Archivo = line;
                        break;
                    case 19:
                        Archivo = line;
                        break;
                    case 20:
                        Archivo = line;
                        break;
                    case 21:
                        Archivo = line;
                        break;
                    case 22:
                        Archivo = line;
                        break;
                    case 23:
                        Archivo = line;
                        break;
                    case 24:
                        Archivo = line;
                        break;
                    case 25:
                        Archivo = line;
                        break;
                    case 26:
                        Archivo = line;
                        break;
                }
                //Archivo adjunto
                if (Archivo != "")
                {
                    // Only the file name, not the full path, is used as the attachment's name in
                    // the message.
                    string ArchivoNombre = Path.GetFileName(Archivo);
                    //Cuando instanciamos un archivo, lo mantenemos abierto hasta que el objeto es destruido.
                    FileStream oFileStream = new FileStream(Archivo, FileMode.Open, FileAccess.Read);
                    // The content type is always generic binary, whatever the file's real type.
                    Attachment Fichero = new Attachment(oFileStream, ArchivoNombre, "application/octet-stream");
                    oMail.Attachments.Add(Fichero);
                    // Clearing Archivo stops the same file from being attached again on later
                    // lines, which set no path.
                    Archivo = "";
                }
                //Receptores
                if (Para != "")
                {
                    oMail.To.Add(new MailAddress(Para));
                    Para = "";
                }
                if (CC != "")
                {
                    oMail.CC.Add(new MailAddress(CC));
                    CC = "";
                }
                // con is the zero-based index of the next line and drives the switch.
                con = con + 1;
            }
            file.Close();
            try
            {
                // Both values are set once the file has at least five lines. For example, a
                // four-line file leaves Usuario empty and takes the else branch.
                if (Dir_remitente != "" && Usuario != "")
                {
                    oMail.From = new MailAddress(Dir_remitente, De);
                    oMail.Subject = Asunto.ToString();
                    // The body is sent as HTML and is exactly one line of the file.
                    oMail.IsBodyHtml = true;
                    oMail.Body = Mensaje.ToString();

                    oSmtp.Host = Servidor;
                    // A missing or non-numeric port line makes int.Parse throw; the outer catch
                    // prints its message.
                    oSmtp.Port = int.Parse(Puerto);
                    oSmtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    oSmtp.UseDefaultCredentials = false;
                    oSmtp.Credentials = new NetworkCredential(Dir_remitente, Usuario);

                    // SSL is turned on only when the server line exactly matches one of these two
                    // host names.
                    if (Servidor == "smtp.gmail.com" || Servidor == "smtp.live.com")
                    {
                        oSmtp.EnableSsl = true;
                    }
                    else
                    {
                        oSmtp.EnableSsl = false;
                    }
                    try
                    {
                        oSmtp.Send(oMail);
                        Console.WriteLine("Correo enviado");
                    }
                    catch (Exception ex)
                    {
                        // Prints the full exception, then waits for Enter so the console stays
                        // open.
                        Console.WriteLine("{0} Exception caught.", ex);
                        Console.ReadLine();
                    }
                }
                else
                {
                    Console.WriteLine("No se envio el correo, revisar su e-mail, contraseña y/o archivos adjuntos");
                    Console.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
            }
            // Exits with code 0 on every path that reaches here, including failed sends.
            Environment.Exit(0);
        }
    }
}
