/*
 * b発火する decides whether a chip qualifies, and t発火 restarts a 0..20 counter that steps every 10 ms.
 * On進行 advances the counter, and On描画 fills an orange rectangle whose opacity falls as it counts.
 */
using System;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// A 200 ms flash over the whole lane area, for crash cymbals hit at full volume.
	/// </summary>
	internal class CAct演奏ビッグファイア : CActivity {
		public bool b発火する(Cチップ chip) {
			// Only LeftCrash or RightCrash chips with n音量 exactly 4 qualify.
			return (chip.eチップ == Eチップ.LeftCrash || chip.eチップ == Eチップ.RightCrash) && chip.n音量 == 4;
		}
		public void t発火() {
			this.ct発火 = new CCounter(0, 20, 10);
		}
		public override void On活性化() {
			if (base.b活性化してる)
				return;
			this.ct発火 = null;
			base.On活性化();
		}
		public override int On進行() {
			if (base.b活性化してない || this.ct発火 == null)
				return 0;
			this.ct発火.t進行();
			return 0;
		}
		public override void On描画(IntPtr hDevice) {
			if (base.b活性化してない || this.ct発火 == null || !this.ct発火.b終了値に達してない)
				return;
			int n左端 = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X - 60;
			int n右端 = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.RightCymbal].X + 60;
			using (Graphics g = Graphics.FromImage(CDirect3D.tデバイスを取得する(hDevice).bmpバックバッファ))
			using (var brush = new SolidBrush(Color.FromArgb((20 - this.ct発火.n現在の値) * 5, Color.Orange))) {
				g.FillRectangle(brush, n左端, 0, n右端 - n左端, Theme.szウィンドウ.Height);
			}
		}

		private CCounter ct発火;
	}
}
