using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Xunit;

// Corre bin/licencias.exe bajo xvfb-run contra stubs/licencias_soap.py en 127.0.0.1:18081 (lo arranca .ci/run).
public class LicenciasTests
{
	static XElement Corre(string opcion, string archivo, [CallerFilePath] string fuente = "")
	{
		string dir = Path.Combine(Path.GetTempPath(), "licencias_" + opcion + "_" + Process.GetCurrentProcess().Id);
		Directory.CreateDirectory(dir);
		File.Delete(Path.Combine(dir, archivo));
		string exe = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fuente), "../bin/licencias.exe"));
		// la caja de mensaje espera una tecla: Return cada medio segundo, 30 s a lo mas
		string sh = "mono \"$0\" " + opcion + " aaa010101aaa usr clave usr clave Nombre Equipo & p=$!; i=0; "
			+ "while kill -0 $p 2>/dev/null && [ $i -lt 60 ]; do sleep 0.5; xdotool key Return 2>/dev/null; i=$((i+1)); done; kill $p 2>/dev/null; wait $p";
		// pantalla propia por proceso: dos xvfb-run -a a la vez pueden tomar el mismo numero
		var psi = new ProcessStartInfo("timeout", "60 xvfb-run -a -n " + (100 + Process.GetCurrentProcess().Id % 10000) + " sh -c '" + sh + "' \"" + exe + "\"") { WorkingDirectory = dir, UseShellExecute = false };
		using (var p = Process.Start(psi))
			Assert.True(p.WaitForExit(70000));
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
