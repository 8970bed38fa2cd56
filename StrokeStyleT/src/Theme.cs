/*
 * Holds the fixed window size and the play screen layout: nine pad centers 45 px apart, from x 458
 * to 818, on y 620.
 */
using System.Collections.Generic;
using System.Drawing;

namespace StrokeStyleT
{
	/// <summary>
	/// 画面の大きさと、演奏画面の配置。
	/// </summary>
	internal static class Theme
	{
		public static readonly Size szウィンドウ = new Size( 1280, 720 );

		internal static class 演奏
		{
			/// <summary>
			/// 720 − 100 = 620, the y used by every pad center below.
			/// </summary>
			public static readonly int n画面下端からヒットバー中央までの距離px = 100;

			public static readonly Dictionary<E演奏レーン, Point> dicパッドの中心スクリーン座標px = new Dictionary<E演奏レーン, Point>() {
				{ E演奏レーン.LeftCymbal, new Point( 458, 620 ) },
				{ E演奏レーン.HiHat, new Point( 503, 620 ) },
				{ E演奏レーン.FootPedal, new Point( 548, 620 ) },
				{ E演奏レーン.Snare, new Point( 593, 620 ) },
				{ E演奏レーン.Tom1, new Point( 638, 620 ) },
				{ E演奏レーン.Bass, new Point( 683, 620 ) },
				{ E演奏レーン.Tom2, new Point( 728, 620 ) },
				{ E演奏レーン.Tom3, new Point( 773, 620 ) },
				{ E演奏レーン.RightCymbal, new Point( 818, 620 ) },
			};
		}
	}
}
