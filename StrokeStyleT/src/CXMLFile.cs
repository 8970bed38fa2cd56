/*
 * Loads and saves XML settings objects through FDK.Utils and logs the path in macro form. A
 * missing or unreadable file does not make loading fail: it falls back to new T() and calls
 * t規定の初期化. Saving logs any exception and swallows it, so callers get no error from a failed save.
 */
using System;
using System.Diagnostics;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// XML ファイルの読み書きを行うクラス。
	/// </summary>
	public class CXMLFile<T> where T : new()
	{
		public static T t読み込む( string stgXMLファイル名 )
		{
			string stgマクロ付きパス = Folder.tファイルパスをマクロ付きパスに変換する( stgXMLファイル名 );

			T XML入力 = default( T );

			// T は ISerializableXML を実装していなければならない。
			try {  var chk = (ISerializableXML) XML入力; } catch { throw new InvalidCastException( "XML化対象クラスが ISerializableXML を実装していません。" ); }

			// XMLファイルから読み込む。
			
			try
			{
				// On success the deserialized object is returned as it is; t規定の初期化 runs only on
				// the two fallback paths.
				FDK.Utils.tXMLファイルを読み込む( stgXMLファイル名, out XML入力 );

				Trace.TraceInformation( "XML形式ファイルの読み込みに成功しました。[{0}]", stgマクロ付きパス );
			}
			catch ( System.IO.FileNotFoundException )
			{
				// A missing file is only a warning, and the caller still receives a usable object.
				Trace.TraceWarning( "ファイルが存在しません。規定値を使用します。[{0}]", stgマクロ付きパス );
				((ISerializableXML) (XML入力 = new T() ) ).t規定の初期化();						// XMLを読み込まない場合も、XMLから読み込まれて初期化される場合も初期化が必要。

			}
			catch ( Exception e )
			{
				FDK.Utils.t例外の詳細をログに出力する( e );
				Trace.TraceWarning( "ファイルの読み込みに失敗しました。規定値を使用します。[{0}]", stgマクロ付きパス );
				((ISerializableXML) (XML入力 = new T() )).t規定の初期化();
			}


			return XML入力;
		}

		public static void t保存する< U >( U xml保存対象, string stgXMLファイル名 )
		{
			string stgマクロ付きパス = Folder.tファイルパスをマクロ付きパスに変換する( stgXMLファイル名 );

			try
			{
				// 保存する。
				FDK.Utils.tXMLファイルを保存する( stgXMLファイル名, xml保存対象 );
				Trace.TraceInformation( "XML形式ファイルの保存に成功しました。[{0}]", stgマクロ付きパス );
			}
			catch ( Exception e )
			{
				FDK.Utils.t例外の詳細をログに出力する( e );

				// The error is logged and not rethrown.
				Trace.TraceError( "XML形式ファイルの保存に失敗しました。[{0}]", stgマクロ付きパス );
			}

		}
	}
}
