/*
 * Plays an opening movie with its soundtrack, dims into the title image, then hands control to a
 * user-selection child activity and finishes. The device-free resource hook builds the movie
 * session and its extracted audio, and the device hook loads the title texture; all three are
 * released together. On進行 moves through デモ, 輝度低下, ログイン and フェードアウト. The counter ct輝度低下 is advanced
 * in On進行 and read in On描画 to set the title's transparency. On描画前 forwards to the login activity
 * only during ログイン.
 */
using System;
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	internal class CStageオープニング : CActivity
	{
		// メソッド

		public CStageオープニング()
		{
			this.list子Activities.Add( Actログインユーザ選択 = new CActユーザ選択() );
		}
		
		public override void Onリソースの作成()
		{
			if ( !base.b活性化してない )
			{
				// One file feeds both the media session that shows the video and the WAV image
				// extracted for sound.
				string fullpath = Folder.stgテーマファイル( "ScreenTitle demo.mp4" );

				this.msオープニング動画 = new CMediaSession();
				this.msオープニング動画.t構築する( Global.App.hWindow, fullpath, false, false );

				// read 動画から音声を取得
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				// The audio is pulled into memory and turned into a CSound, which On進行 passes to
				// t再生する along with the video.
				C音声ストリーム抽出.tWAVイメージ抽出( fullpath, ref ms );
				sdオープニング音声 = Global.SoundDevice.tサウンドを作成する(ms.ToArray());

				base.Onリソースの作成();
			}
		}
		public override void Onリソースの作成( IntPtr hDevice )
		{
			if ( base.b活性化してない )
				return;

			// If the title image fails to load, the texture is left null and On描画 skips the
			// background instead of throwing.
			try
			{
				this.txタイトル画面 = new CTexture( hDevice, Folder.stgテーマファイル( "ScreenTitle.jpg" ), FDK.D3DFormat.A8R8G8B8, false );
			}
			catch
			{
				this.txタイトル画面 = null;
			}
			
			base.Onリソースの作成( hDevice );
		}
		public override void Onリソースの解放()
		{
			if ( !base.b活性化してない )
			{
				// Playback is stopped before the session and sound are disposed.
				if ( this.msオープニング動画.b再生中 ) this.msオープニング動画.t停止する();

				Global.tDisposeする<CSound>( this.sdオープニング音声 );
				Global.tDisposeする<CMediaSession>( this.msオープニング動画 );
				Global.tDisposeする<CTexture>( this.txタイトル画面 );

				base.Onリソースの解放();
			}
		}


		// 進行
		
		public override int On進行()
		{
			if ( base.b活性化してない )
				throw new Exception( "活性化していません。" );

			// The first progress call starts playback at position 0 with the extracted audio and
			// resets the user selection.
			if ( base.b初めての進行 )
			{
				this.eフェーズID.Set ( EフェーズID.デモ );
				this.msオープニング動画.t再生する( 0, sdオープニング音声 );
				this.Actログインユーザ選択.tリセット();

				base.b初めての進行 = false;
			}

			switch ( this.eフェーズID.Get() )
			{
				case EフェーズID.デモ:
					#region [ デモ 動画画面 ]
					// ct輝度低下 is created only here, when the movie ends, and the 輝度低下 and ログイン draw
					// code reads it; those phases come only after this step.
					if ( this.msオープニング動画.eMediaSessionの状態 == CMediaSession.EMediaSessionの状態.終了 )
					{
						this.msオープニング動画.t停止する();
						this.sdオープニング音声.t停止する();
						this.ct輝度低下 = new CCounter( 10, 0xa2, 6 );
						this.eフェーズID.Set ( EフェーズID.輝度低下 );
					}
					#endregion
					break;
					
				case EフェーズID.輝度低下:
					#region [ 動画 → タイトル画面 を 輝度低下アニメーションさせる。]
					// The counter advances once per call until it reaches its end value, and then
					// the login phase begins.
					if ( this.ct輝度低下.b終了値に達してない )
						this.ct輝度低下.t進行();
					else
						this.eフェーズID.Set ( EフェーズID.ログイン );
					#endregion
					break;
					
				case EフェーズID.ログイン:
					#region [ ユーザーログイン ]
					// E戻り値.完了 means the login activity finished, by either selection or cancel.
					if ( this.Actログインユーザ選択.On進行() == (int) E戻り値.完了 )
					{
						// ログインモジュールのキャンセルと選択時の処理はまったく同じものでよいので、ここで処理を分岐させることはしない。

						// もしユーザーが選択されてたのならば、スタートアップユーザーとしてログインを確定する。

						if ( !string.IsNullOrEmpty ( this.Actログインユーザ選択.stg選択されたユーザ名 ) )
						{
							// Only a non-empty selected name logs in. A cancel leaves it empty and
							// skips this step, yet both paths go on to フェードアウト.
							Global.User.tログインする( this.Actログインユーザ選択.stg選択されたユーザ名 );
						}

						// 画面遷移を開始する。
						this.eフェーズID.Set ( EフェーズID.フェードアウト );
					}
					#endregion
					break;
				
				case EフェーズID.フェードアウト:
					// No fade animation runs here: completion is reported on the first call in
					// this phase.
					return (int) E戻り値.完了;

				case EフェーズID.即終了:
					return (int) E戻り値.完了;
			}


			// Escape is checked only in デモ, 輝度低下 and ログイン, because the other phases return before
			// reaching this line.
			if ( Global.Input.Input管理.Keyboard.bキーが押された ( FDK.Key.Escape ) )	// Esc → アプリケーション終了
			{
				Global.App.bアプリケーションを終了する.Set ( true );
			}

			return (int) E戻り値.継続;
		}
		public override void On描画前()
		{
			// Once exit has been requested, pre-drawing stops.
			if ( this.b活性化してない || Global.App.bアプリケーションを終了する.Get() )
				return;

			// ログインモジュールの先行描画。
			var eフェーズ = this.eフェーズID.Get();
			if ( eフェーズ == EフェーズID.ログイン )
			{
				this.Actログインユーザ選択.On描画前();
			}
		}
		public override void On描画( IntPtr hDevice )
		{
			if ( this.b活性化してない || Global.App.bアプリケーションを終了する.Get() )
				return;


			// 現在フェーズに合わせて必要な画像を描画する。

			switch ( this.eフェーズID.Get() )
			{
				case EフェーズID.デモ:	// 動画 描画
					if( this.msオープニング動画 != null ) this.msオープニング動画.t最新のサンプルを描画する();
					break;

				case EフェーズID.輝度低下:
				case EフェーズID.ログイン:
					// デモ → ログイン 時の背景を描画する
					if ( this.txタイトル画面 != null )
					{
						// Transparency falls as the counter rises; for example, a counter value of
						// 10 gives 245.
						this.txタイトル画面.n透明度 = 255 - this.ct輝度低下.n現在の値;		// 輝度を下げて背景画を表示
						this.txタイトル画面.t2D描画( hDevice, 0, 0 );
					}
					break;
			}
		}


		// その他

		#region [ private ]
		//-----------------
		protected FDK.Cスレッドセーフ<EフェーズID> eフェーズID = new FDK.Cスレッドセーフ<EフェーズID>( EフェーズID.デモ );
		
		protected enum EフェーズID 
		{ 
			デモ, 
			輝度低下,
			ログイン,
			フェードアウト,
			即終了
		};
		//-----------------
		#endregion


		#region [ private ]
		//-----------------

		private CActユーザ選択 Actログインユーザ選択;
		private CMediaSession msオープニング動画;
		private CTexture txタイトル画面;

        private CSound sdオープニング音声;
		private CCounter ct輝度低下;                 // 輝度を下げてから ステージタイトルへ遷移

		//-----------------
		#endregion
	}
}
