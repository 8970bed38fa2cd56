/*
 * A single timed score entry: its kind, sound and draw times, measure, volume, visibility, and two
 * paired flags whose negated forms write through to the same storage.
 */
namespace StrokeStyleT
{
	/// <summary>
	/// スコアを構成するチップ１つ。ドラムの音符のほか、小節線・拍線・背景動画の開始位置もチップとして扱う。
	/// </summary>
	public class Cチップ
	{
		public Eチップ eチップ = Eチップ.Unknown;
		public long n発声時刻ms = 0;
		public long n描画時刻ms = 0;
		public int n小節番号 = 0;
		/// <summary>
		/// Passed unchanged to the drum sound when the chip is hit.
		/// </summary>
		public int n音量 = 4;		// 1～4。4 で最大音量。
		public bool b可視 = true;

		/// <summary>
		/// b未ヒット はこのフラグの裏返し。どちらから設定してもよい。
		/// </summary>
		public bool bヒット済
		{
			get;
			set;
		}
		public bool b未ヒット
		{
			get { return !this.bヒット済; }
			set { this.bヒット済 = !value; }
		}

		/// <summary>
		/// b未発声 はこのフラグの裏返し。どちらから設定してもよい。
		/// </summary>
		public bool b発声済
		{
			get;
			set;
		}
		public bool b未発声
		{
			get { return !this.b発声済; }
			set { this.b発声済 = !value; }
		}
	}
}
