using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

// Corre bin/licencias.exe en el Xvfb :99 contra stubs/licencias_soap.py en 127.0.0.1:18081 (los arranca .ci/run).
public class LicenciasTests
{
	static XElement Corre(string opcion, string archivo)
	{
		string dir = Path.Combine(Path.GetTempPath(), "licencias_" + opcion + "_" + Process.GetCurrentProcess().Id);
		Directory.CreateDirectory(dir);
		File.Delete(Path.Combine(dir, archivo));
		string exe = Path.Combine(Run.Bin, "licencias.exe");
		// la caja de mensaje espera una tecla: Return cada medio segundo, 30 s a lo mas
		string sh = "mono \"$0\" " + opcion + " aaa010101aaa usr clave usr clave Nombre Equipo & p=$!; i=0; "
			+ "while kill -0 $p 2>/dev/null && [ $i -lt 60 ]; do sleep 0.5; xdotool key Return 2>/dev/null; i=$((i+1)); done; kill $p 2>/dev/null; wait $p";
		// pantalla :99, el Xvfb que arranca .ci/run
		var psi = new ProcessStartInfo("timeout", "60 sh -c '" + sh + "' \"" + exe + "\"") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardError = true };
		psi.EnvironmentVariables["DISPLAY"] = ":99";
		string err = "Could not open display";
		// a veces mono no abre la pantalla al arrancar: hasta tres intentos
		for (int i = 0; i < 3 && err.Contains("Could not open display"); i++)
			using (var p = Process.Start(psi))
			{
				err = p.StandardError.ReadToEnd();
				Assert.True(p.WaitForExit(70000));
			}
		Assert.True(File.Exists(Path.Combine(dir, archivo)), err);
		return XDocument.Load(Path.Combine(dir, archivo)).Root;
	}

	[Fact]
	public void Opcion1_EscribeRfcEnMayusculasYRechazo()
	{
		var datos = Corre("1", "CARTA_PORTE.xml").Element("datos");
		Assert.Equal("AAA010101AAA", datos.Element("RFC").Value);
		Assert.Equal("RECHAZADA", datos.Element("ESTATUS").Value);
		Assert.Contains("AAA010101AAA", datos.Element("MENSAJE").Value);
	}

	[Fact]
	public void Opcion3_DocumentosTrasDatosVacio()
	{
		var hijos = Corre("3", "CARTA_PORTE.xml").Elements().ToList();
		Assert.Equal(new[] { "datos", "documento" }, hijos.Select(e => e.Name.LocalName));
		Assert.False(hijos[0].HasElements);
	}

	[Fact]
	public void Opcion4_UnDatoPorElemento()
	{
		var dato = Assert.Single(Corre("4", "ADDENDAS.xml").Elements("dato"));
		Assert.Equal("AAA010101AAA", dato.Element("RFC").Value);
		Assert.Equal("RECHAZADA", dato.Element("ESTATUS").Value);
	}
}
