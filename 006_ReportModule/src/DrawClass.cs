using System.Drawing;

namespace ReportModule
{
	/// <summary>
	/// Drawing helpers.
	/// </summary>
	public class DrawClass
	{
		/// <summary>Fills rc with the colour c.</summary>
		public static void gcls(Graphics g, Rectangle rc, Color c)
		{
			g.FillRectangle(new SolidBrush(c), rc);
		}

		/// <summary>Fills the box from (x1, y1) to (x2, y2) with the colour c.</summary>
		public static void gcls(Graphics g, int x1, int y1, int x2, int y2, Color c)
		{
			g.FillRectangle(new SolidBrush(c), x1, y1, x2 - x1, y2 - y1);
		}
	}
}
