/*
 * Steps are counted from a stopwatch started at construction. Each call to t進行 or t進行Loop adds
 * every whole interval that has passed since the previous step.
 */
using System;
using System.Diagnostics;

namespace FDK
{
	/// <summary>
	/// 開始値から終了値まで、n間隔ms ごとに 1 ずつ進むカウンタ。経過時間で進むので、呼び出し間隔が空いた分もまとめて進む。
	/// </summary>
	public class CCounter : IDisposable
	{
		public int n現在の値
		{
			get;
			private set;
		}
		public bool b終了値に達してない => this.n現在の値 < this.n終了値;

		public CCounter( int n開始値, int n終了値, int n間隔ms )
		{
			this.n開始値 = n開始値;
			this.n終了値 = n終了値;
			this.n間隔ms = n間隔ms;
			this.n現在の値 = n開始値;
		}

		/// <summary>
		/// 終了値に達したら、そこで止まる。
		/// </summary>
		public void t進行()
		{
			this.n現在の値 = (int) Math.Min( this.n終了値, this.n現在の値 + this.n経過した間隔の数() );
		}
		/// <summary>
		/// 終了値の次は開始値に戻る。
		/// </summary>
		public void t進行Loop()
		{
			long n周期 = this.n終了値 - this.n開始値 + 1;
			// Keeps the value within start..end. Example: start 0 and end 25 give a period of 26,
			// so a value of 24 with 5 new steps becomes 29 % 26 = 3.
			this.n現在の値 = this.n開始値 + (int) ( ( this.n現在の値 - this.n開始値 + this.n経過した間隔の数() ) % n周期 );
		}

		public void Dispose()
		{
		}

		#region [ private ]
		//-----------------
		private readonly int n開始値;
		private readonly int n終了値;
		private readonly int n間隔ms;
		private readonly Stopwatch sw = Stopwatch.StartNew();
		private long n前回進めた時刻ms = 0;

		private long n経過した間隔の数()
		{
			long n数 = ( this.sw.ElapsedMilliseconds - this.n前回進めた時刻ms ) / this.n間隔ms;
			// Only whole intervals are used, so leftover time carries to the next call. Example: a
			// 10 ms interval with 25 ms elapsed gives 2 steps and moves the reference by 20 ms,
			// keeping 5 ms.
			this.n前回進めた時刻ms += n数 * this.n間隔ms;
			return n数;
		}
		//-----------------
		#endregion
	}
}
