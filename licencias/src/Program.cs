using System.Windows.Forms;

namespace licencias
{
	static class Program
	{
		static void Main()
		{
			Application.Run(Elementos.frmPrincipal = new Form1());
		}
	}
}
