using System.Diagnostics;
using System.IO;

// Corre un programa de bin/ con mono, entrada vacia, y devuelve lo que imprime.
public static class Run
{
    public static string Bin = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../bin"));

    public static string Mono(string exe, string args, string cwd, int ms = 60000)
    {
        var psi = new ProcessStartInfo("mono", Path.Combine(Bin, exe) + " " + args)
        { WorkingDirectory = cwd, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        using (var p = Process.Start(psi))
        {
            p.StandardInput.Close();
            var err = p.StandardError.ReadToEndAsync();
            string o = p.StandardOutput.ReadToEnd();
            if (!p.WaitForExit(ms)) { p.Kill(); o += "TIMEOUT"; }
            return o + err.Result;
        }
    }

    // Corre un comando y devuelve su salida estandar.
    public static string Sh(string cmd, string args)
    {
        var p = Process.Start(new ProcessStartInfo(cmd, args) { UseShellExecute = false, RedirectStandardOutput = true });
        string o = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return o;
    }

    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "t" + Path.GetRandomFileName());
        Directory.CreateDirectory(d);
        return d;
    }
}
