// Stand-in for the BASS sound output (device): a channel made from WAV bytes keeps its length and
// play state by clock and writes each play and stop to the log (Trace); no audio goes out.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace FDK
{
	public class CSoundChannel
	{
		public readonly string stg名前;
		public readonly int n総演奏時間ms;
		public bool b再生中 => this.b再生した && this.sw.ElapsedMilliseconds < this.n総演奏時間ms;

		/// <summary>
		/// RIFF ヘッダの fmt チャンクと data チャンクから演奏時間を求める。
		/// </summary>
		public CSoundChannel( string stg名前, byte[] wav )
		{
			if ( wav.Length < 12 || Encoding.ASCII.GetString( wav, 0, 4 ) != "RIFF" || Encoding.ASCII.GetString( wav, 8, 4 ) != "WAVE" )
				throw new InvalidDataException( "WAV 形式ではありません。[" + stg名前 + "]" );

			long nバイト毎秒 = 0;
			long nデータ長 = 0;
			for ( int nチャンク位置 = 12; nチャンク位置 + 8 <= wav.Length; )
			{
				string stgID = Encoding.ASCII.GetString( wav, nチャンク位置, 4 );
				// パイプに書き出された WAV はサイズが未確定 (0xFFFFFFFF) なので、残りの長さまでに収める。
				long nサイズ = Math.Min( BitConverter.ToUInt32( wav, nチャンク位置 + 4 ), wav.Length - nチャンク位置 - 8 );

				if ( stgID == "fmt " )
					nバイト毎秒 = BitConverter.ToUInt32( wav, nチャンク位置 + 16 );
				else if ( stgID == "data" )
					nデータ長 = nサイズ;

				nチャンク位置 += 8 + (int) ( nサイズ + ( nサイズ & 1 ) );
			}

			this.stg名前 = stg名前;
			this.n総演奏時間ms = (int) ( nデータ長 * 1000 / nバイト毎秒 );
		}
		public void t再生する( int n音量, int n位置 )
		{
			this.sw.Restart();
			this.b再生した = true;
			Trace.TraceInformation( "CSound: 再生 [{0}] 音量={1} 位置={2}", this.stg名前, n音量, n位置 );
		}
		public void t停止する( int n音量, int n位置 )
		{
			if ( !this.b再生中 )
				return;

			this.b再生した = false;
			Trace.TraceInformation( "CSound: 停止 [{0}] 音量={1} 位置={2}", this.stg名前, n音量, n位置 );
		}

		#region [ private ]
		//-----------------
		private readonly Stopwatch sw = new Stopwatch();
		private bool b再生した = false;
		//-----------------
		#endregion
	}
}
