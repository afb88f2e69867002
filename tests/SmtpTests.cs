using System.IO;
using System.Linq;
using Xunit;

// Requiere el servidor aiosmtpd en 127.0.0.1:2525 guardando en el Maildir SMTP_MAILDIR (lo arranca .ci/run).
public class SmtpTests
{
    static string MailDir = System.Environment.GetEnvironmentVariable("SMTP_MAILDIR") ?? "/tmp/maildir";

    [Fact]
    public void EnviaCorreoConDosParaUnCcYAdjunto()
    {
        string d = Run.TempDir();
        string adj = Path.Combine(d, "factura.xml");
        File.WriteAllText(adj, "<xml>adjunto</xml>");
        string asunto = "Prueba " + Path.GetFileName(d);
        File.WriteAllLines(Path.Combine(d, @"C:\A\MAIL.TXT"), new[] {
            "127.0.0.1", "2525", "", "Remitente Prueba", "",
            "uno@correo.example", "dos@correo.example", "", "", "",
            "copia@correo.example", "", "", "", "",
            asunto, "<b>Hola</b>", adj });
        Assert.Contains("Correo enviado", Run.Mono("SMTP.exe", "", d));
        string msg = Directory.GetFiles(Path.Combine(MailDir, "new")).Select(File.ReadAllText).Single(m => m.Contains(asunto));
        Assert.Contains("To: uno@correo.example, dos@correo.example", msg);
        Assert.Contains("Cc: copia@correo.example", msg);
        Assert.Contains("factura.xml", msg);
    }

    [Fact]
    public void ConCuatroLineasNoSeEnvia()
    {
        string d = Run.TempDir();
        File.WriteAllLines(Path.Combine(d, @"C:\A\MAIL.TXT"), new[] { "127.0.0.1", "2525", "", "Remitente" });
        Assert.Contains("No se envio el correo", Run.Mono("SMTP.exe", "", d));
    }
}
