// Stand-in for Media Foundation (decoding): hands on to ffmpeg/ffprobe, runs them and returns what
// they write to stdout. Used by CMediaSession (duration) and C音声ストリーム抽出 (WAV image).
using System;
using System.Diagnostics;
using System.IO;

namespace FDK
{
	public static class CMediaFoundation
	{
		/// <summary>
		/// 終了コードが 0 以外なら、標準エラーの内容で例外を投げる。
		/// </summary>
		public static byte[] t実行して標準出力を返す( string stgコマンド, string stg引数 )
		{
			var psi = new ProcessStartInfo( stgコマンド, stg引数 ) {
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			using ( Process proc = Process.Start( psi ) )
			using ( var ms = new MemoryStream() )
			{
				var stg標準エラー = proc.StandardError.ReadToEndAsync();
				proc.StandardOutput.BaseStream.CopyTo( ms );
				proc.WaitForExit();

				if ( proc.ExitCode != 0 )
					throw new Exception( string.Format( "{0} が失敗しました。({1}) {2}", stgコマンド, proc.ExitCode, stg標準エラー.Result.Trim() ) );

				return ms.ToArray();
			}
		}
	}
}
