/*
 * Holds a static Form1 reference shared across the program's code.
 */
using System.Windows.Forms;

namespace licencias
{	
	public class Elementos
	{
		public static Form1 frmPrincipal;

		public Elementos()
		{
		}
	}
}
