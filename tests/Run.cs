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

    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "t" + Path.GetRandomFileName());
        Directory.CreateDirectory(d);
        return d;
    }
}
