/*
 * Static helpers that load and save XML with XmlSerializer in UTF-8, log an exception's full text
 * through Trace, and find a file by extension in one folder without looking into subfolders.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace FDK
{
	public static class Utils
	{
		/// <summary>
		/// ファイルが存在しない場合は FileNotFoundException を投げる。
		/// </summary>
		public static void tXMLファイルを読み込む<T>( string stgファイル名, out T result )
		{
			if ( !File.Exists( stgファイル名 ) )
				throw new FileNotFoundException( "ファイルが存在しません。", stgファイル名 );

			using ( var sr = new StreamReader( stgファイル名, Encoding.UTF8 ) )
				result = (T) new XmlSerializer( typeof( T ) ).Deserialize( sr );
		}
		public static void tXMLファイルを保存する<T>( string stgファイル名, T obj )
		{
			using ( var sw = new StreamWriter( stgファイル名, false, Encoding.UTF8 ) )
				new XmlSerializer( typeof( T ) ).Serialize( sw, obj );
		}
		public static void t例外の詳細をログに出力する( Exception e )
		{
			// ToString() は内部例外とスタックトレースも含む。
			Trace.TraceError( e.ToString() );
		}
		/// <summary>
		/// 拡張子 (".mp4" または "mp4") を与えられた順に調べ、最初に見つかったファイルの絶対パスを返す。見つからなければ null 。
		/// </summary>
		public static string t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す( string stgフォルダ, IEnumerable<string> extensions )
		{
			if ( !Directory.Exists( stgフォルダ ) )
				return null;

			string[] files = Directory.GetFiles( stgフォルダ );
			// Sorting in ordinal order picks the same file on every run, whatever order the file
			// system lists files in.
			Array.Sort( files, StringComparer.Ordinal );

			// Extension order wins over name order: for "mp4" then "avi", b.mp4 is returned before
			// a.avi.
			foreach ( string ext in extensions )
			{
				string stg拡張子 = ext.StartsWith( "." ) ? ext : "." + ext;

				foreach ( string file in files )
				{
					// GetExtension looks only after the last dot, so "x.tar.mp4" matches ".mp4";
					// case is ignored.
					if ( string.Equals( Path.GetExtension( file ), stg拡張子, StringComparison.OrdinalIgnoreCase ) )
						return Path.GetFullPath( file );
				}
			}
			return null;
		}
	}
}
