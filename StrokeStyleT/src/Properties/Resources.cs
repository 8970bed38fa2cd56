/*
 * Program resources: the config file name and a blank operation image.
 */
using System.Drawing;

namespace StrokeStyleT.Properties
{
	/// <summary>
	/// アプリケーションのリソース。
	/// </summary>
	internal static class Resources
	{
		internal const string XMLNAME_CONFIG = "Config.xml";

		/// <summary>
		/// ドラムによる操作の説明図（空白のプレースホルダ）。
		/// </summary>
		internal static Bitmap GUI_operation_with_drums
		{
			// Each read creates a new bitmap, which the caller owns and must dispose.
			get { return new Bitmap( 160, 120 ); }
		}
	}
}
