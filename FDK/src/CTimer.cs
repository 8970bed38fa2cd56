/*
 * The time is the stopwatch's elapsed time minus a base, and it is recomputed only by t更新. Setting
 * n現在時刻ms moves the base so the next t更新 continues from the set value.
 */
using System;
using System.Diagnostics;

namespace FDK
{
	/// <summary>
	/// 生成（または時刻の設定）からの経過時間を計るタイマ。n現在時刻ms は t更新() した時点の値を保持する。
	/// </summary>
	public class CTimer : IDisposable
	{
		public enum E種別
		{
			MultiMedia
		}

		/// <summary>
		/// 設定すると、以後の t更新() はその時刻から数える。
		/// </summary>
		public long n現在時刻ms
		{
			get { return this.n時刻ms; }
			set
			{
				this.n時刻ms = value;
				// Example: with the stopwatch at 9000 ms, a value of 1000 gives a base of 8000, so
				// at 9500 ms t更新 yields 1500.
				this.n基準時刻ms = this.sw.ElapsedMilliseconds - value;
			}
		}

		public CTimer( E種別 e種別 )
		{
		}
		public void t更新()
		{
			this.n時刻ms = this.sw.ElapsedMilliseconds - this.n基準時刻ms;
		}
		public void t一時停止()
		{
			this.sw.Stop();
		}

		public void Dispose()
		{
		}

		#region [ private ]
		//-----------------
		private readonly Stopwatch sw = Stopwatch.StartNew();
		private long n時刻ms;
		private long n基準時刻ms;
		//-----------------
		#endregion
	}
}
