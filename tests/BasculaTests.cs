using System.IO;
using Xunit;

// Requiere stubs/bascula.py escuchando en 127.0.0.1:1024 (lo arranca .ci/run).
public class BasculaTests
{
    [Fact]
    public void LeePesoDeLaBascula()
    {
        string d = Run.TempDir();
        Run.Mono("Bascula.exe", "127.0.0.1", d);
        Assert.Equal("0012.340 kg", File.ReadAllText(Path.Combine(d, "peso.txt")).Trim());
    }

    [Fact]
    public void SinBasculaNoEscribePeso()
    {
        string d = Run.TempDir();
        string o = Run.Mono("Bascula.exe", "127.0.0.2", d);
        Assert.Contains("SocketException", o);
        Assert.False(File.Exists(Path.Combine(d, "peso.txt")));
    }
}
