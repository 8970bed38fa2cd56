using System;
using System.Diagnostics;

namespace FDK
{
	/// <summary>
	/// 生成からの経過時間を計るタイマ。n現在時刻ms は t更新() した時点の値を保持する。
	/// </summary>
	public class CTimer : IDisposable
	{
		public enum E種別
		{
			MultiMedia
		}

		public long n現在時刻ms
		{
			get;
			private set;
		}

		public CTimer( E種別 e種別 )
		{
		}
		public void t更新()
		{
			this.n現在時刻ms = this.sw.ElapsedMilliseconds;
		}

		public void Dispose()
		{
		}

		#region [ private ]
		//-----------------
		private readonly Stopwatch sw = Stopwatch.StartNew();
		//-----------------
		#endregion
	}
}
