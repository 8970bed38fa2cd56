/*
 * Holds the program's folders and converts paths to and from the $(User), $(Theme) and $(Data)
 * macros. All folders hang off a data folder beside the executable, and the user folder changes
 * when a user logs in. Expanding replaces macros anywhere in a path. Converting only turns a
 * matching leading folder into a macro, compared case-insensitively.
 */
using System;
using System.IO;

namespace StrokeStyleT
{
	/// <summary>
	/// プログラムが使うフォルダと、ファイルパスのマクロ（$(Data), $(Theme), $(User)）を扱うクラス。
	/// </summary>
	internal static class Folder
	{
		/// <summary>
		/// Static fields initialize in textual order, so this is set before the theme and user
		/// folders built from it.
		/// </summary>
		public static string stgシステムフォルダ = Path.Combine( Path.GetDirectoryName( typeof( Folder ).Assembly.Location ), "data" );
		public static string stgテーマフォルダ = Path.Combine( stgシステムフォルダ, "Theme" );
		public static string stgユーザフォルダ = Path.Combine( stgシステムフォルダ, "Users" );
		/// <summary>
		/// Reassigned by login, after which $(User) expands to the new folder.
		/// </summary>
		public static string stgユーザ個別フォルダ = Path.Combine( stgユーザフォルダ, "Default" );

		public static string stgテーマファイル( string stgファイル名 )
		{
			return Path.Combine( stgテーマフォルダ, stgファイル名 );
		}

		public static string tファイルパス内のマクロを展開する( string stgパス )
		{
			if( string.IsNullOrEmpty( stgパス ) )
				return stgパス;

			// Example: "$(Data)/Songs/SongList.xml" becomes the data folder beside the executable
			// followed by "/Songs/SongList.xml". Every occurrence of each macro is replaced.
			return stgパス.Replace( "$(User)", stgユーザ個別フォルダ ).Replace( "$(Theme)", stgテーマフォルダ ).Replace( "$(Data)", stgシステムフォルダ );
		}
		public static void tファイルパス内のマクロを展開する( ref string stgパス )
		{
			stgパス = tファイルパス内のマクロを展開する( stgパス );
		}

		/// <summary>
		/// フォルダの深いものから順に置き換えるので、ユーザ個別フォルダとテーマフォルダは $(Data) にならない。
		/// </summary>
		public static string tファイルパスをマクロ付きパスに変換する( string stgパス )
		{
			if( string.IsNullOrEmpty( stgパス ) )
				return stgパス;

			foreach( var マクロ in new[] { Tuple.Create( "$(User)", stgユーザ個別フォルダ ), Tuple.Create( "$(Theme)", stgテーマフォルダ ), Tuple.Create( "$(Data)", stgシステムフォルダ ) } )
			{
				// Example: a path starting with the theme folder becomes "$(Theme)" plus the rest
				// of the path. A path under none of the folders is returned unchanged.
				if( stgパス.StartsWith( マクロ.Item2, StringComparison.OrdinalIgnoreCase ) )
					return マクロ.Item1 + stgパス.Substring( マクロ.Item2.Length );
			}
			return stgパス;
		}
		public static void tファイルパスをマクロ付きパスに変換する( ref string stgパス )
		{
			stgパス = tファイルパスをマクロ付きパスに変換する( stgパス );
		}

		/// <summary>
		/// 相対パスは stg基準フォルダ からのパスとみなす。パスとして正しくなければ例外を発生する。
		/// </summary>
		public static string tパスの正当性を確認のうえ絶対パスに変換して返す( string stgパス, string stg基準フォルダ )
		{
			// A relative path is joined to the base folder before GetFullPath normalizes it.
			return Path.GetFullPath( Path.IsPathRooted( stgパス ) ? stgパス : Path.Combine( stg基準フォルダ, stgパス ) );
		}
	}
}
