/*
 * Holds the objects the whole program shares: the window and device, the user settings, input, the
 * playing stage, sound, song data, the timer and the virtual drums. The main window constructor
 * fills most of them. The dialog helpers pause input and painting in the main window around a
 * modal dialog.
 */
using System;
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// アプリケーション全体から参照されるオブジェクトを保持するクラス。
	/// </summary>
	internal static class Global
	{
		internal static class App
		{
			public static Form Window;
			public static IntPtr hWindow;
			public static CDirect3D Direct3D;
			/// <summary>
			/// Set when the main window closes. The main loop checks it twice per frame.
			/// </summary>
			public static Cスレッドセーフ<bool> bアプリケーションを終了する = new Cスレッドセーフ<bool>( false );

			/// <summary>
			/// ダイアログの表示中は true 。メインウィンドウはキー入力とペイントを中断する。
			/// </summary>
			public static bool bダイアログ表示中 = false;
		}
		internal static class User
		{
			public static Config Config = new Config();

			/// <summary>
			/// 指定されたユーザのフォルダをユーザ個別フォルダとし、そのユーザの Config を読み込む。
			/// </summary>
			public static void tログインする( string strユーザ名 )
			{
				// Folders for new users are created here. Their config is then read from that
				// folder.
				Folder.stgユーザ個別フォルダ = System.IO.Path.Combine( Folder.stgユーザフォルダ, strユーザ名 );
				System.IO.Directory.CreateDirectory( Folder.stgユーザ個別フォルダ );

				// Replaces the whole Config object, so code that kept the old reference still sees
				// the old settings.
				Config = Config.t読み込む( System.IO.Path.Combine( Folder.stgユーザ個別フォルダ, Properties.Resources.XMLNAME_CONFIG ) );
				System.Diagnostics.Trace.TraceInformation( "ユーザ [{0}] がログインしました。", strユーザ名 );
			}
		}
		internal static class Input
		{
			public static CInput管理 Input管理 = new CInput管理();
		}
		internal static class Stage
		{
			public static CStage演奏 演奏;
		}

		public static CSoundDevice SoundDevice;
		public static Song Song;
		public static CTimer SoundTimer;
		public static CVirtualDrums VirtualDrums;

		/// <summary>
		/// オーナーウィンドウを無効化するので、キー操作・ペイントを中断する。
		/// </summary>
		public static void tダイアログ表示の前処理()
		{
			// The flag is set before the window is disabled, so painting and key input stop first.
			App.bダイアログ表示中 = true;
			App.Window.Enabled = false;
		}
		/// <summary>
		/// オーナーウィンドウを有効化して、オーナーウィンドウをアクティブにする。
		/// </summary>
		public static void tダイアログ表示の後処理()
		{
			App.Window.Enabled = true;
			App.Window.Activate();
			App.bダイアログ表示中 = false;
		}

		/// <summary>
		/// The ref overload also clears the caller's variable; the other only disposes. Both ignore
		/// null.
		/// </summary>
		public static void tDisposeする<T>( ref T obj ) where T : class, IDisposable
		{
			if( obj != null )
			{
				obj.Dispose();
				obj = null;
			}
		}
		public static void tDisposeする<T>( T obj ) where T : class, IDisposable
		{
			if( obj != null )
				obj.Dispose();
		}
	}
}
