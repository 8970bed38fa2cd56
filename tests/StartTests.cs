/*
 * Checks the start-up screens and dialogs, which share the global window, Direct3D device and
 * input. It covers the main window's menu and its key handling around dialogs, the CAUTION stage's
 * fade timing, the opening stage's video and user login, and the config and input-assignment
 * dialogs, which save on OK and change nothing on cancel. A modal dialog blocks the test thread,
 * so tダイアログを操作する starts a timer before each dialog opens, and the timer acts on the dialog from
 * inside its message loop. Each test gets a new temporary user folder and a fresh Config.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FDK;
using StrokeStyleT;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 起動、CAUTION、オープニング、コンフィグ、入力割当。Global を共有するので順に実行する。
	/// </summary>
	[Collection( "Global" )]
	public class StartTests
	{
		public StartTests()
		{
			// The window and devices are kept across tests and made anew only when absent or
			// disposed.
			if( Global.App.Window == null || Global.App.Window.IsDisposed )
				Global.App.Window = new Form();
			Global.App.Direct3D = Global.App.Direct3D ?? new CDirect3D( Theme.szウィンドウ );
			Global.SoundDevice = Global.SoundDevice ?? new CSoundDevice();
			Global.App.bアプリケーションを終了する.Set( false );
			Global.Input.Input管理.tポーリング();
			Folder.stgユーザ個別フォルダ = Path.Combine( Path.GetTempPath(), "sst-" + Guid.NewGuid().ToString( "N" ) );
			Directory.CreateDirectory( Folder.stgユーザ個別フォルダ );
			Global.User.Config = new Config();
		}

		// 開いているダイアログを、表示されてから閉じるまで操作する。
		static void tダイアログを操作する( Action<Form> action )
		{
			var timer = new System.Windows.Forms.Timer() { Interval = 100 };
			timer.Tick += ( s, e ) => {
				// A Windows Forms timer ticks on the UI thread, so it runs inside the modal
				// dialog's message loop; each tick acts on the first modal form found, if any.
				var form = Application.OpenForms.Cast<Form>().FirstOrDefault( ( f ) => f.Modal );
				if( form == null ) return;
				// Stopped before the action runs, so the action runs once even if it takes longer
				// than a tick.
				timer.Stop();
				action( form );
			};
			timer.Start();
		}

		static Color t画面中央の色()
		{
			return Global.App.Direct3D.bmpバックバッファ.GetPixel( 640, 360 );
		}

		[Fact]
		public void メニューで選んだアクティビティが先頭に入りダイアログの間キーが止まる()
		{
			using( var window = new Cメインウィンドウ() )
			{
				// The second item of the first menu puts CAct入力割当 first in list進行モジュール, already
				// activated.
				window.Menu.MenuItems[ 0 ].MenuItems[ 1 ].PerformClick();
				Assert.IsType<CAct入力割当>( window.list進行モジュール[ 0 ] );
				Assert.True( window.list進行モジュール[ 0 ].b活性化してる );

				Global.tダイアログ表示の前処理();
				Assert.False( window.Enabled );
				// While a dialog is shown the window is disabled, and an Escape sent then does not
				// appear in the next poll.
				window.tキー押下を受け付ける( Keys.Escape );
				Global.tダイアログ表示の後処理();
				Global.Input.Input管理.tポーリング();
				Assert.True( window.Enabled );
				Assert.False( Global.Input.Input管理.Keyboard.bキーが押された( Key.Escape ) );

				window.tキー押下を受け付ける( Keys.Escape );
				Global.Input.Input管理.tポーリング();
				Assert.True( Global.Input.Input管理.Keyboard.bキーが押された( Key.Escape ) );
			}
		}

		[Fact]
		public void CAUTIONは2秒までフェードイン4秒から暗くなり6秒で完了する()
		{
			var stage = new CStageCAUTION();
			stage.On活性化();
			stage.Onリソースの作成( Global.App.Direct3D.hDevice );
			var sw = System.Diagnostics.Stopwatch.StartNew();
			Func<long, int> t指定時刻まで進める = ( ms ) => {
				int r;
				// A do-while, so even a target of 0 ms runs one frame. Each frame clears,
				// advances, draws and waits 15 ms, and the loop stops at the target time or once
				// the stage stops continuing.
				do
				{
					Global.App.Direct3D.tクリアする();
					r = stage.On進行();
					stage.On描画( Global.App.Direct3D.hDevice );
					Thread.Sleep( 15 );
				} while( sw.ElapsedMilliseconds < ms && r == (int) E戻り値.継続 );
				return r;
			};

			t指定時刻まで進める( 0 );
			Assert.Equal( Color.Black.ToArgb(), t画面中央の色().ToArgb() );
			Assert.Equal( (int) E戻り値.継続, t指定時刻まで進める( 2500 ) );
			// By 2.5 s the fade-in is over and the centre shows the background, red near 0x80; by
			// 5.5 s the darkening has brought red below 0x20.
			Assert.InRange( t画面中央の色().R, 0x78, 0x88 );		// 背景 #803020
			Assert.Equal( (int) E戻り値.継続, t指定時刻まで進める( 5500 ) );
			Assert.True( t画面中央の色().R < 0x20 );
			Assert.Equal( (int) E戻り値.完了, t指定時刻まで進める( 8000 ) );
			Assert.InRange( sw.ElapsedMilliseconds, 6000, 6500 );

			stage.Onリソースの解放();
			stage.On非活性化();
		}

		[Fact]
		public void オープニングは動画のあと輝度を下げて選ばれたユーザでログインする()
		{
			var stage = new CStageオープニング();
			stage.On活性化();
			stage.Onリソースの作成();
			stage.Onリソースの作成( Global.App.Direct3D.hDevice );
			string stgユーザフォルダ = Folder.stgユーザフォルダ;
			// The user folder is set to the parent of the temporary user folder, so the login list
			// offers that folder's name for the dialog action to select.
			Folder.stgユーザフォルダ = Path.GetDirectoryName( Folder.stgユーザ個別フォルダ );
			var config = Global.User.Config;
			tダイアログを操作する( ( form ) => {
				var listBox = form.Controls.OfType<ListBox>().First();
				listBox.SelectedItem = Path.GetFileName( Folder.stgユーザ個別フォルダ );
				form.DialogResult = DialogResult.OK;
			} );

			try
			{
				var sw = System.Diagnostics.Stopwatch.StartNew();
				while( stage.On進行() != (int) E戻り値.完了 && sw.ElapsedMilliseconds < 15000 )
				{
					stage.On描画前();
					stage.On描画( Global.App.Direct3D.hDevice );
					// DoEvents lets the dialog timer and window messages run between frames.
					Application.DoEvents();
					Thread.Sleep( 10 );
				}
				Assert.InRange( sw.ElapsedMilliseconds, 3000, 15000 );	// デモ動画は 3 秒
				Assert.NotSame( config, Global.User.Config );		// ログインして Config を読み込んだ
			}
			finally
			{
				Folder.stgユーザフォルダ = stgユーザフォルダ;
				stage.Onリソースの解放();
				stage.On非活性化();
			}
		}

		[Fact]
		public void コンフィグは全自動演奏で仮想ドラムを強制しOKで保存し取り消しでは変えない()
		{
			Global.User.Config.AutoPlaySnare = false;
			Global.User.Config.HitSound = false;
			string stgConfigファイル = Path.Combine( Folder.stgユーザ個別フォルダ, StrokeStyleT.Properties.Resources.XMLNAME_CONFIG );

			tダイアログを操作する( ( form ) => {
				( (CheckBox) form.Controls.Find( "checkBox一括切替え", true )[ 0 ] ).Checked = true;
				// Ticking the all-at-once box also turns HitSound on inside the dialog.
				Assert.True( ( (CheckBox) form.Controls.Find( "checkBoxHitSound", true )[ 0 ] ).Checked );
				( (Button) form.Controls.Find( "button取り消し", true )[ 0 ] ).PerformClick();
			} );
			new Cコンフィグウィンドウ( Global.App.Window ).ShowDialog();
			Assert.False( Global.User.Config.HitSound );
			// After cancel the setting is unchanged and no config file is written.
			Assert.False( File.Exists( stgConfigファイル ) );

			tダイアログを操作する( ( form ) => {
				( (CheckBox) form.Controls.Find( "checkBox一括切替え", true )[ 0 ] ).Checked = true;
				( (Button) form.Controls.Find( "button確定", true )[ 0 ] ).PerformClick();
			} );
			new Cコンフィグウィンドウ( Global.App.Window ).ShowDialog();
			Assert.True( Global.User.Config.HitSound && Global.User.Config.b全オートである );
			var config = Config.t読み込む( stgConfigファイル );
			Assert.True( config.HitSound && config.AutoPlaySnare );
			// After OK the file holds the new settings and the song list files carried over from
			// the Config in use.
			Assert.Equal( Global.User.Config.SongListFiles, config.SongListFiles );
		}

		[Fact]
		public void 入力割当はOKで保存されキャンセルでは変わらない()
		{
			Assert.Equal( Key.F, C入力割当ウィンドウ.t入力割当を読み込む()[ E演奏レーン.Snare ] );

			tダイアログを操作する( ( form ) => {
				var listBox = form.Controls.OfType<ListBox>().First();
				// Index 3 is the Snare lane, as the list entry "Snare : Space" confirms.
				listBox.SelectedIndex = 3;		// Snare
				( (C入力割当ウィンドウ) form ).t選択中のレーンにキーを割り当てる( Key.Space );
				Assert.Contains( "Snare : Space", listBox.Items.Cast<string>() );
				form.DialogResult = DialogResult.OK;
			} );
			new C入力割当ウィンドウ().tメイン処理( Global.App.Window );
			Assert.Equal( Key.Space, C入力割当ウィンドウ.t入力割当を読み込む()[ E演奏レーン.Snare ] );

			tダイアログを操作する( ( form ) => {
				( (C入力割当ウィンドウ) form ).t選択中のレーンにキーを割り当てる( Key.Z );
				form.DialogResult = DialogResult.Cancel;
			} );
			new C入力割当ウィンドウ().tメイン処理( Global.App.Window );
			// The cancelled Z assignment leaves the saved map as it was, with LeftCymbal still on
			// A.
			Assert.Equal( Key.A, C入力割当ウィンドウ.t入力割当を読み込む()[ E演奏レーン.LeftCymbal ] );
		}

	}
}
