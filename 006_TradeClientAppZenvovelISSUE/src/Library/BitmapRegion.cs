/*
 * Shapes a Form or Button to a bitmap's outline: the control is resized to the bitmap, takes it as
 * background image and is clipped to a region traced row by row, where the top-left pixel's color
 * counts as transparent.
 */
namespace TradeClientApp.Zenvovel.ISSUE.Library
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	public class BitmapRegion
	{
		public BitmapRegion()
		{
		}

		public static void CreateControlRegion(Control control, Bitmap bitmap)
		{
			// A null control or bitmap leaves everything unchanged, and controls other than Form
			// or Button are only resized.
			if(control==null||bitmap==null) return;
			control.Width=bitmap.Width;
			control.Height=bitmap.Height;
			if (control is Form)
			{
				Form _tempControl = (Form)control;
				_tempControl.Width = control.Width;
				_tempControl.Height = control.Height;
				_tempControl.FormBorderStyle = FormBorderStyle.None; 
				_tempControl.BackgroundImage = bitmap;
				GraphicsPath CurrentGraphicsPath=CalculateControlGraphicsPath(bitmap);
				_tempControl.Region = new Region(CurrentGraphicsPath);
			}
			else if( control is Button)
			{
				Button _tempControl = (Button)control;
				_tempControl.Text = "" ;
				_tempControl.Cursor = Cursors.Hand ;
				_tempControl.BackgroundImage = bitmap;
				GraphicsPath CurrentGraphicsPath=CalculateControlGraphicsPath(bitmap);
				_tempControl.Region = new Region(CurrentGraphicsPath);
			}
		}
		private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
		{
			GraphicsPath GraphicsPath = new GraphicsPath();
			Color ColorTransparent = bitmap.GetPixel(0, 0);
			int x1=0;
			for(int j=0; j<bitmap.Height; j++)
			{
				x1=0;
				for(int i=0; i<bitmap.Width; i++)
				{
					if(bitmap.GetPixel(i, j)!=ColorTransparent)
					{
						x1=i;
						int i1=i;
						x1=i1;
						for(; i1<bitmap.Width; i1++)
						{
							if(bitmap.GetPixel(i1, j)==ColorTransparent) break;
						}
						// Each run of non-transparent pixels becomes a rectangle one pixel high;
						// for a row colored T A A T this adds x=1, width 2.
						GraphicsPath.AddRectangle(new Rectangle(x1, j, i1-x1, 1));
						// Resuming at i1 skips the transparent pixel that ended the run, or leaves
						// the row when the run reached its end.
						i=i1;
					}
				}
			}
			return GraphicsPath;
		}
	}
}
