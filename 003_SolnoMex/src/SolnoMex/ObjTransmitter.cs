using System.Drawing;
using System.Windows.Forms;

namespace SolnoMex
{
	/// <summary>
	/// Lets a control show what lies behind it.
	/// </summary>
	public class ObjTransmitter
	{
		public static Control SetTransparent(Control control, Color color)
		{
			control.BackColor = color;
			return control;
		}
	}
}
