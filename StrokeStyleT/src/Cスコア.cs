/*
 * Parses a text score into chips. Each chip's time comes from its measure number and its fraction
 * of a measure at the file's BPM. Bar lines and beat lines are then added for every measure plus
 * one closing bar line. Everything is stable-sorted by time into listチップ. A separate helper turns
 * a time span into a signed pixel distance using the user's scroll speed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace StrokeStyleT
{
	/// <summary>
	/// 曲データファイル（テキスト）から読み込んだチップの一覧。
	/// </summary>
	/// <remarks>
	/// １行に１つ、「BPM テンポ」の行か、「小節番号 小節内位置(n/d) チップ名 [音量1～4]」の行を書く。
	/// # から行末まではコメント。拍子は 4/4 固定で、BPM の行はチップより前に１つだけ書く。
	/// </remarks>
	public class Cスコア : IDisposable
	{
		public List<Cチップ> listチップ = new List<Cチップ>();	// 時刻順。

		/// <summary>
		/// 曲データファイルを読み込み、小節線と拍線を加えて時刻順に並べる。書式が正しくなければ例外を発生する。
		/// </summary>
		public void t曲データファイルを読み込む( string strファイル名 )
		{
			// Used when the file has no BPM line. A chip line before a BPM line is timed with the
			// value in force at that point.
			double dbBPM = 120.0;
			int n最終小節番号 = 0;
			var list読み込んだチップ = new List<Cチップ>();

			foreach ( string str行 in File.ReadAllLines( strファイル名 ) )
			{
				// Text after # is dropped and the rest is split on spaces and tabs, so blank and
				// comment-only lines give no items and are skipped.
				string[] str項目 = str行.Split( '#' )[ 0 ].Split( new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );
				if ( str項目.Length == 0 )
					continue;

				if ( str項目[ 0 ] == "BPM" )
				{
					dbBPM = double.Parse( str項目[ 1 ], CultureInfo.InvariantCulture );
					continue;
				}

				// Example: "3 1/2 Snare 2" at BPM 120 gives (3 + 0.5) × 240000 / 120 = 7000 ms
				// with volume 2. A malformed number or position throws.
				int n小節番号 = int.Parse( str項目[ 0 ] );
				string[] str位置 = str項目[ 1 ].Split( '/' );
				// Enum.Parse throws for a chip name that is not an Eチップ member.
				var chip = new Cチップ() {
					eチップ = (Eチップ) Enum.Parse( typeof( Eチップ ), str項目[ 2 ] ),
					n小節番号 = n小節番号,
					n発声時刻ms = this.n小節内位置の時刻msを返す( n小節番号, int.Parse( str位置[ 0 ] ), int.Parse( str位置[ 1 ] ), dbBPM ),
				};
				if ( str項目.Length > 3 )
					chip.n音量 = int.Parse( str項目[ 3 ] );
				// Scores read here draw each chip at the same time it sounds.
				chip.n描画時刻ms = chip.n発声時刻ms;

				list読み込んだチップ.Add( chip );
				n最終小節番号 = Math.Max( n最終小節番号, n小節番号 );
			}

			// 小節線と拍線を加える。最後の小節の終わりにも小節線を１本置く。
			var list線 = new List<Cチップ>();
			// Example: if the last measure is 2, measures 0 to 2 get four lines each (one bar line
			// and three beat lines), and measure 3 gets only its bar line, for 13 lines.
			for ( int n小節 = 0; n小節 <= n最終小節番号 + 1; n小節++ )
			{
				for ( int n拍 = 0; n拍 < ( ( n小節 <= n最終小節番号 ) ? 4 : 1 ); n拍++ )
				{
					long n時刻ms = this.n小節内位置の時刻msを返す( n小節, n拍, 4, dbBPM );
					list線.Add( new Cチップ() {
						eチップ = ( n拍 == 0 ) ? Eチップ.小節線 : Eチップ.拍線,
						n小節番号 = n小節,
						n発声時刻ms = n時刻ms,
						n描画時刻ms = n時刻ms,
					} );
				}
			}

			// OrderBy は安定ソートなので、同時刻なら線が先、チップはファイルの順に並ぶ。
			this.listチップ = list線.Concat( list読み込んだチップ ).OrderBy( ( chip ) => chip.n発声時刻ms ).ToList();
		}

		/// <summary>
		/// 経過時間[ms]を、スクロール速度に応じた画面上の距離[px]に変換する。正ならヒットバーより下。
		/// </summary>
		public int n指定された時間msに対応する符号付きピクセル数を返す( long n時間ms )
		{
			// Example: 1000 ms at scroll speed 1.0 gives 500 px, and 1.5 gives 750 px. The cast
			// truncates toward zero.
			return (int) ( n時間ms * db基準スクロール速度px毎ms * Global.User.Config.ScrollSpeed );
		}

		#region [ IDisposable 実装 ]
		//-----------------
		public void Dispose()
		{
			// Only drops the list; the chips themselves hold nothing to release.
			this.listチップ = null;
		}
		//-----------------
		#endregion

		#region [ private ]
		//-----------------
		private const double db基準スクロール速度px毎ms = 0.5;

		/// <summary>
		/// Example: at BPM 150 a measure lasts 1600 ms, so 1/4 of measure 2 is (2.25 × 1600) = 3600
		/// ms. Math.Round rounds halves to the even value.
		/// </summary>
		private long n小節内位置の時刻msを返す( int n小節番号, int n分子, int n分母, double dbBPM )
		{
			// 4/4 拍子なので、１小節は ４拍 ＝ 240000/BPM [ms]。
			return (long) Math.Round( ( n小節番号 + (double) n分子 / n分母 ) * 240000.0 / dbBPM );
		}
		//-----------------
		#endregion
	}
}
