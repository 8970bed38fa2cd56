/*
 * Shows a caution screen on a six-second timeline driven by its own multimedia timer: fade in,
 * hold, fade out, then report completion. On活性化 creates the timer and On非活性化 disposes it. The two
 * textures belong to the separate resource hooks. On進行 moves from phase to phase by comparing the
 * timer's elapsed milliseconds with multiples of n間隔ms. On描画 draws the background and, during the
 * fade phases, the matching fade overlay using the black texture. Escape raises the
 * application-exit flag on any call that does not already return completion.
 */
using System;

using FDK;

namespace StrokeStyleT
{
    internal partial class CStageCAUTION : CActivity
    {
        // 進行 : ○ フェードイン からスタート

	    protected Cスレッドセーフ<EフェーズID> eフェーズID = new Cスレッドセーフ<EフェーズID>( EフェーズID.フェードイン );

	    /// <summary>
	    /// Phases only move forward, from フェードイン through 通常 to フェードアウト.
	    /// </summary>
	    protected enum EフェーズID { フェードイン = 0, 通常, フェードアウト };

	    /// <summary>
	    /// The phase boundaries are multiples of this value: 2000, 4000 and 6000 ms of timer time.
	    /// </summary>
	    protected const long n間隔ms = 2000;
        protected CTexture tx背景, tx黒板;
        protected CTimer Timer;//好きな時間に操作可能


		#region [ public ]

        //コンストラクタ
        public CStageCAUTION()
        {
            this.list子Activities.Add( Actフェードイン = new CAct演奏画面の共通フェードイン( 4 ) );
            this.list子Activities.Add( Actフェードアウト = new CAct演奏画面の共通フェードアウト( 4 ) );
        }
		#endregion

        public override void On活性化()
        {
            if (!base.b活性化してる)
            {
                // On進行 reads elapsed time from this timer, so activation must happen before the
                // first progress call.
                this.Timer = new CTimer(CTimer.E種別.MultiMedia);
                base.On活性化();
            }
        }
        public override void On非活性化()
        {
            if (!base.b活性化してない)
            {
                // The timer is released only when the stage is active, and the check keeps a
                // second deactivation from disposing it again.
                Global.tDisposeする<CTimer>(this.Timer);
                base.On非活性化();
            }
        }
        public override void Onリソースの作成(IntPtr hDevice)
        {
            // On描画 uses tx背景 every frame and tx黒板 as the fade overlay, so both must be created
            // before the first draw.
            this.tx背景 = new CTexture(hDevice, Folder.stgテーマファイル("ScreenCaution.jpg"), FDK.D3DFormat.A8R8G8B8, false);
            this.tx黒板 = new CTexture(hDevice, Folder.stgテーマファイル("Black 64x64.png"), FDK.D3DFormat.A8R8G8B8, false);
            
            base.Onリソースの作成();
        }
        //リソースの解放
        public override void Onリソースの解放()
        {
            Global.tDisposeする<CTexture>(this.tx背景);
            Global.tDisposeする<CTexture>(this.tx黒板);
            base.Onリソースの解放();
        }

        public override int On進行()
        {
            // --------------------------

			if ( base.b活性化してない )
				throw new Exception( "活性化していません。" );

			// The first progress call resets the phase and starts the fade-in, so the timeline
			// begins from フェードイン each time the flag is set.
			if ( base.b初めての進行 )
			{
				this.eフェーズID.Set ( EフェーズID.フェードイン );
				this.Actフェードイン.t開始();
				base.b初めての進行 = false;
			}


            // The timer is updated once per call, before any phase reads n現在時刻ms.
            this.Timer.t更新();

            switch (this.eフェーズID.Get())
            {
			#region [ フェードイン ]
			//---------------------
                case EフェーズID.フェードイン:
                    this.Actフェードイン.On進行();

					// For example, at 2001 ms the phase becomes 通常, and from then on the fade-in
					// is neither advanced nor drawn.
					if ( this.Timer.n現在時刻ms > n間隔ms )		// 2sec
						this.eフェーズID.Set ( EフェーズID.通常 );
                    break;
			//---------------------
			#endregion


			#region [ 通常 ]
			//---------------------
                case EフェーズID.通常:

                    // Past 4000 ms, t開始 runs exactly once, because the phase moves to フェードアウト in
                    // the same step.
                    if (this.Timer.n現在時刻ms > (n間隔ms + n間隔ms))		// 4sec これで指定したms経過後にフェードアウトを開始させる
                    {
                        this.eフェーズID.Set(EフェーズID.フェードアウト);
                        this.Actフェードアウト.t開始();
                    }
                    break;
			//---------------------
			#endregion


			#region [ フェードアウト ]
			//---------------------
                case EフェーズID.フェードアウト:
                    this.Actフェードアウト.On進行();
				
					// 6sec

                    if (this.Timer.n現在時刻ms > (n間隔ms + n間隔ms + n間隔ms ) )	
                    {
                        // Past 6000 ms the stage returns 完了 at once, and the Escape check below is
                        // skipped on that call.
                        return (int)E戻り値.完了;
                    }
                    break;
			//---------------------
			#endregion
            }

			#region [ Escキーが押下されたらアプリケーション終了 ]
			//-----------------
			if ( Global.Input.Input管理.Keyboard.bキーが押された( FDK.Key.Escape ) )
			{
				// Only the exit flag is set; the stage itself still returns 継続 on this call.
				Global.App.bアプリケーションを終了する.Set ( true );
			}
			//-----------------
			#endregion

			return (int)E戻り値.継続;
        }
        public override void On描画(IntPtr hDevice)
        {
            if (base.b活性化してない)
                throw new Exception( "活性化していません。" );

            this.tx背景.t2D描画(hDevice, 0, 0);
            // The 通常 phase has no case, so it draws only the background.
            switch (this.eフェーズID.Get())
            {
                case EフェーズID.フェードイン:
                    this.Actフェードイン.On描画(hDevice, this.tx黒板, Global.App.Direct3D);
                    break;
                case EフェーズID.フェードアウト:
                    this.Actフェードアウト.On描画(hDevice, this.tx黒板, Global.App.Direct3D);
                    break;
            }
        }
	}



}
