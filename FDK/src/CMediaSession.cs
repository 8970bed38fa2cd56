/*
 * CMediaSession runs ffprobe to read a video's duration, then tracks playback only with a
 * stopwatch and a start offset. C音声ストリーム抽出 runs ffmpeg to turn a file's audio into WAV bytes. Both
 * use the bytes returned by CMediaFoundation.t実行して標準出力を返す.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace FDK
{
	/// <summary>
	/// 動画ファイルの再生を、経過時間で管理するセッション。フレームは描画しない。
	/// </summary>
	public class CMediaSession : IDisposable
	{
		public enum EMediaSessionの状態
		{
			未構築,
			準備完了,
			再生中,
			停止,
			終了
		}

		public long n総演奏時間ms
		{
			get;
			private set;
		}
		public bool b再生中 => this.eMediaSessionの状態 == EMediaSessionの状態.再生中;
		public EMediaSessionの状態 eMediaSessionの状態
		{
			get
			{
				// Playback ends lazily: the state becomes 終了 when it is read after start offset
				// plus elapsed time reaches the duration. Example: started at 5000 ms in a 60000
				// ms file, it ends 55000 ms later.
				if ( this.e状態 == EMediaSessionの状態.再生中 && this.n再生開始位置ms + this.sw.ElapsedMilliseconds >= this.n総演奏時間ms )
					this.e状態 = EMediaSessionの状態.終了;

				return this.e状態;
			}
		}

		public void t構築する( IntPtr hWnd, string stgファイル名, bool b未使用1, bool b未使用2 )
		{
			byte[] stdout = CMediaFoundation.t実行して標準出力を返す( "ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + stgファイル名 + "\"" );
			// The output is seconds as text, parsed with the invariant culture so the decimal
			// point is read the same on every system. For example, 12.5 becomes 12500 ms.
			this.n総演奏時間ms = (long) ( double.Parse( Encoding.ASCII.GetString( stdout ).Trim(), CultureInfo.InvariantCulture ) * 1000 );
			this.e状態 = EMediaSessionの状態.準備完了;
		}
		public void t再生する( int n位置ms )
		{
			this.t再生する( n位置ms, null );
		}
		/// <summary>
		/// n位置ms から再生を始め、sd音声 があれば先頭から再生する。
		/// </summary>
		public void t再生する( int n位置ms, CSound sd音声 )
		{
			this.n再生開始位置ms = n位置ms;
			this.sw.Restart();
			this.e状態 = EMediaSessionの状態.再生中;

			if ( sd音声 != null )
				sd音声.t先頭から再生する();
		}
		public void t停止する()
		{
			this.e状態 = EMediaSessionの状態.停止;
		}
		public void t最新のサンプルを描画する()
		{
		}

		public void Dispose()
		{
		}

		#region [ private ]
		//-----------------
		private EMediaSessionの状態 e状態 = EMediaSessionの状態.未構築;
		private long n再生開始位置ms = 0;
		private readonly Stopwatch sw = new Stopwatch();
		//-----------------
		#endregion
	}

	public static class C音声ストリーム抽出
	{
		/// <summary>
		/// ファイルの音声を WAV イメージとして ms に書き出す。音声がない場合は例外を投げる。
		/// </summary>
		public static void tWAVイメージ抽出( string stgファイル名, ref MemoryStream ms )
		{
			// "-vn" drops video and "-f wav -" writes WAV to standard output. Those bytes are
			// appended at ms's current position.
			byte[] wav = CMediaFoundation.t実行して標準出力を返す( "ffmpeg", "-nostdin -v error -i \"" + stgファイル名 + "\" -vn -f wav -" );
			ms.Write( wav, 0, wav.Length );
		}
	}
}
