/*
 * CSound is a thin handle over a CSoundChannel. It passes n音量 and n位置 on each play or stop call,
 * so changes take effect at the next call. CSoundDevice builds sounds from WAV bytes in memory or
 * from a file's bytes.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace FDK
{
	/// <summary>
	/// WAV イメージから作られるサウンド。
	/// </summary>
	public class CSound : IDisposable
	{
		public int n音量 = 100;		// 0～100
		public int n位置 = 0;		// -100(左)～100(右)
		public bool b再生中 => this.channel.b再生中;
		public int n総演奏時間ms => this.channel.n総演奏時間ms;

		internal CSound( CSoundChannel channel )
		{
			this.channel = channel;
		}
		public void t先頭から再生する()
		{
			this.channel.t再生する( this.n音量, this.n位置 );
		}
		public void t停止する()
		{
			this.channel.t停止する( this.n音量, this.n位置 );
		}

		public void Dispose()
		{
		}

		#region [ private ]
		//-----------------
		private readonly CSoundChannel channel;
		//-----------------
		#endregion
	}

	public class CSoundDevice : IDisposable
	{
		public CSound tサウンドを作成する( byte[] wav )
		{
			return new CSound( new CSoundChannel( "(memory)", wav ) );
		}
		/// <summary>
		/// ファイルが存在しない、または読み込めない場合は null を返す。
		/// </summary>
		public CSound tサウンドを作成する( string stgファイル名 )
		{
			try
			{
				// Any exception while reading the file or building the channel is traced and
				// becomes a null result, so callers must check for null.
				return new CSound( new CSoundChannel( Path.GetFileName( stgファイル名 ), File.ReadAllBytes( stgファイル名 ) ) );
			}
			catch ( Exception e )
			{
				Trace.TraceWarning( "サウンドの作成に失敗しました。[{0}] {1}", stgファイル名, e.Message );
				return null;
			}
		}

		public void Dispose()
		{
		}
	}
}
