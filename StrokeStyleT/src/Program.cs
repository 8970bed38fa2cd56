/*
 * Starts the program. Main sends trace output to a log beside the executable and runs the main
 * window's loop; any exception is logged and rethrown. The window creates the shared device,
 * sound, timer, song, user and drum objects, then the three stages. Each frame it pumps messages,
 * polls input, runs and draws only the front module, and repaints from the back buffer. When the
 * front module finishes it is removed; once the list is empty, the next stage is activated. Config
 * modules from the menu go in front, so the stage below them stops advancing until they finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	internal static class Program
	{
		[STAThread]
		static void Main()
		{
			Trace.Listeners.Add( new TextWriterTraceListener( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "StrokeStyleT.log" ) ) );
			Trace.AutoFlush = true;

			try
			{
				using( var window = new Cメインウィンドウ() )
					window.tメインループ();
			}
			catch( Exception e )
			{
				FDK.Utils.t例外の詳細をログに出力する( e );
				// A bare throw keeps the original stack trace after the details are logged.
				throw;
			}
		}
	}

	/// <summary>
	/// メインウィンドウ。進行モジュールのリストの先頭を毎フレーム進行・描画し、デバイスのバックバッファを表示する。
	/// </summary>
	internal class Cメインウィンドウ : Form
	{
		public Cメインウィンドウ()
		{
			this.Text = "StrokeStyleT";
			this.ClientSize = Theme.szウィンドウ;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = new MainMenu( new MenuItem[] {
				new MenuItem( "ファイル", new MenuItem[] {
					new MenuItem( "コンフィグ", ( sender, e ) => { this.Actコンフィグ.tリセット(); this.t先頭に登録する( this.Actコンフィグ ); } ),
					new MenuItem( "キーコンフィグ", ( sender, e ) => { this.Act入力割当.tリセット(); this.t先頭に登録する( this.Act入力割当 ); } ),
				} ),
			} );
			// The window paints itself from the back buffer, double-buffered, with no background
			// erase.
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true );
			this.KeyDown += ( sender, e ) => this.tキー押下を受け付ける( e.KeyCode );
			this.FormClosed += ( sender, e ) => Global.App.bアプリケーションを終了する.Set( true );

			Global.App.Window = this;
			// Reading Handle creates the native window, which the media session uses later.
			Global.App.hWindow = this.Handle;
			Global.App.Direct3D = new CDirect3D( Theme.szウィンドウ );
			Global.SoundDevice = new CSoundDevice();
			Global.SoundTimer = new CTimer( CTimer.E種別.MultiMedia );
			Global.Song = new Song();
			// Login loads the user's Config before the drums and stages that read it are created.
			Global.User.tログインする( "Default" );

			Global.VirtualDrums = new CVirtualDrums();
			Global.VirtualDrums.KitList = CKitList.t読み込む( Path.Combine( Folder.stgシステムフォルダ, "Kit", "Kit.xml" ) );
			Global.VirtualDrums.tチップに対応するサウンド対応表を構築しサウンドインスタンスを生成する();

			this.Actコンフィグ = new CActコンフィグ();
			this.Act入力割当 = new CAct入力割当();
			// Index 0 is CAUTION, 1 is the opening and 2 is the play stage, which is also kept in
			// Global.Stage.
			this.stage一覧 = new CActivity[] { new CStageCAUTION(), new CStageオープニング(), Global.Stage.演奏 = new CStage演奏() };
		}

		/// <summary>
		/// 進行モジュールのリストの先頭だけを進行・描画する。先頭が完了を返したら、コンフィグ類はリストから外し、
		/// ステージは CAUTION → オープニング → 演奏 → オープニング … の順に次のステージへ移る。
		/// </summary>
		public void tメインループ()
		{
			this.Show();
			this.list進行モジュール.Add( this.stage一覧[ 0 ] );
			this.t活性化する( this.stage一覧[ 0 ] );

			while( !Global.App.bアプリケーションを終了する.Get() )
			{
				// DoEvents can run FormClosed, so the exit flag is checked again before the
				// frame's work.
				Application.DoEvents();
				if( Global.App.bアプリケーションを終了する.Get() )
					break;

				Global.Input.Input管理.tポーリング();
				Global.App.Direct3D.tクリアする();

				CActivity act = this.list進行モジュール[ 0 ];
				int n戻り値 = act.On進行();
				act.On描画前();
				act.On描画( Global.App.Direct3D.hDevice );
				// Invalidate leads to OnPaint, which copies this frame's back buffer to the
				// window.
				this.Invalidate();

				if( n戻り値 == (int) E戻り値.完了 )
				{
					this.t非活性化する( act );
					this.list進行モジュール.RemoveAt( 0 );

					if( this.list進行モジュール.Count == 0 )
					{
						// 次のステージへ。演奏の次はオープニングに戻る。
						int n次 = Array.IndexOf( this.stage一覧, act ) + 1;
						CActivity stage = this.stage一覧[ ( n次 < this.stage一覧.Length ) ? n次 : 1 ];
						this.list進行モジュール.Add( stage );
						this.t活性化する( stage );
					}
				}
				// Each frame waits about 15 ms after its work, so the frame rate is below 67 per
				// second.
				Thread.Sleep( 15 );
			}

			// Modules still active at exit are deactivated before the drums and song are disposed.
			foreach( var act in this.list進行モジュール )
				this.t非活性化する( act );
			Global.tDisposeする( ref Global.VirtualDrums );
			Global.tDisposeする( ref Global.Song );
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// Painting is skipped while a dialog is open and before the device exists.
			if( Global.App.bダイアログ表示中 || Global.App.Direct3D == null )
				return;

			e.Graphics.DrawImageUnscaled( Global.App.Direct3D.bmpバックバッファ, 0, 0 );
		}

		/// <summary>
		/// ダイアログの表示中は、キー入力を受け付けない。
		/// </summary>
		internal void tキー押下を受け付ける( Keys keys )
		{
			// Key codes go through their numeric value to FDK.Key, so both enums must share these
			// numbers.
			if( !Global.App.bダイアログ表示中 )
				Global.Input.Input管理.Keyboard.tキー押下を通知する( (Key) (int) keys );
		}

		internal List<CActivity> list進行モジュール = new List<CActivity>();
		private CActコンフィグ Actコンフィグ;
		private CAct入力割当 Act入力割当;
		private CActivity[] stage一覧;

		private void t先頭に登録する( CActivity act )
		{
			// Registering a module that is already in the list would activate it twice, so that
			// case is ignored.
			if( this.list進行モジュール.Contains( act ) )
				return;

			this.list進行モジュール.Insert( 0, act );
			this.t活性化する( act );
		}
		private void t活性化する( CActivity act )
		{
			// A module is activated first, then its general resources are made, then its device
			// resources. Release runs in the reverse order.
			act.On活性化();
			act.Onリソースの作成();
			act.Onリソースの作成( Global.App.Direct3D.hDevice );
		}
		private void t非活性化する( CActivity act )
		{
			act.Onリソースの解放();
			act.On非活性化();
		}
	}
}
