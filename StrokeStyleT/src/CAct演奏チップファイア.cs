/*
 * Spawns and runs the effect shown where a chip is struck: sparks, spreading particles and an
 * expanding wave centred on a lane at the hit bar. t発火 starts all three child effects, On進行
 * advances them, and On描画 draws each with its own additively blended texture, which is loaded and
 * released with the device resources.
 */
using System;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	internal partial class CAct演奏チップファイア : CActivity {
		#region[ private ]
		private CTexture tx羽;
		private CTexture tx拡散粒子;
		private CTexture tx拡大波;
		#endregion

		#region[ public ]
		/// <summary>
		/// Fires the effects at the lane's pad X and at the hit bar Y plus nY座標補正値; a caller
		/// passing 0 gets the effect exactly on the hit bar.
		/// </summary>
		public void t発火(E演奏レーン eレーン, int nY座標補正値, bool bフィルイン = false, bool b大波 = false) {
            // Unknown lanes have no screen position, so nothing is fired.
            if (eレーン == E演奏レーン.Unknown) {
                return;
            }
            Point ptTemp;
            ptTemp = new Point();
            ptTemp.X = Theme.演奏.dicパッドの中心スクリーン座標px[eレーン].X;
            ptTemp.Y = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nY座標補正値;
			this.Act火花.t2D発火(ptTemp);
            ptTemp.X = Theme.演奏.dicパッドの中心スクリーン座標px[eレーン].X;
            ptTemp.Y = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nY座標補正値;
            // The wave is fired in 3D at the same point, with a normal along the Z axis.
            this.Act拡大波.t3D発火(new Vector3(ptTemp.X, ptTemp.Y, 0), new Vector3(0, 0, 1), 0.1f, 1.5f, 200, 0.21f);

                ptTemp.X = Theme.演奏.dicパッドの中心スクリーン座標px[eレーン].X;
                ptTemp.Y = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nY座標補正値;
                this.Act拡散粒子.t2D発火(ptTemp);
		}
        /// <summary>
        /// The child effects are created once here and registered as children. The textures they
        /// draw with are handed to them later in On描画.
        /// </summary>
        public CAct演奏チップファイア() {
            base.list子Activities.Add(this.Act火花 = new CAct演奏チップファイア火花(32));
            base.list子Activities.Add(this.Act拡散粒子 = new CAct演奏チップファイア拡散粒子(32, 8));
            base.list子Activities.Add(this.Act拡大波 = new CAct演奏チップファイア拡大波(32));

        }
		/// <summary>
		/// Each texture uses additive blending, so overlapping effects brighten each other.
		/// </summary>
		public override void Onリソースの作成(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
            this.tx羽 = new CTexture(hDevice, Folder.stgテーマファイル("ScreenPlay chip fire.png"));
            if (this.tx羽 != null ) {
                this.tx羽.b加算合成 = true;
            }
            this.tx拡散粒子 = new CTexture(hDevice, Folder.stgテーマファイル("ScreenPlay chip star.png"));
            if (this.tx拡散粒子 != null ) {
                this.tx拡散粒子.b加算合成 = true;
            }
            this.tx拡大波 = new CTexture(hDevice, Folder.stgテーマファイル("ScreenPlay chip wave2.png"));
            if (this.tx拡大波 != null ) {
                this.tx拡大波.b加算合成 = true;
            }
            base.Onリソースの作成(hDevice);
        }
        public override void Onリソースの解放() {
            if (base.b活性化してない)
                return;
            Global.tDisposeする<CTexture>(ref this.tx羽);
            Global.tDisposeする<CTexture>(ref this.tx拡散粒子);
            Global.tDisposeする<CTexture>(ref this.tx拡大波);
            base.Onリソースの解放();
        }
		public override int On進行() {
            if (base.b活性化してない)
                return 0;
            this.Act火花.On進行();
            this.Act拡散粒子.On進行();
            this.Act拡大波.On進行();
			return 0;
		}
		/// <summary>
		/// Each child is handed its texture at draw time rather than owning it.
		/// </summary>
		public override void On描画(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
			this.Act火花.On描画(hDevice, this.tx羽);
            this.Act拡散粒子.On描画(hDevice, this.tx拡散粒子);
            this.Act拡大波.On描画(hDevice, this.tx拡大波);
        }
        #endregion
    }
}
