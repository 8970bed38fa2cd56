using System;
using System.Collections.Generic;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// Draws a dim pad at each lane's pad position, lit for 100 ms after the lane is hit.
	/// </summary>
	internal class CAct演奏パッド : CActivity {
		public void tヒット(E演奏レーン eレーン) {
			this.dicヒット中のパッド[eレーン] = new CCounter(0, 10, 10);
		}
		public override void On活性化() {
			if (base.b活性化してる)
				return;
			this.dicヒット中のパッド = new Dictionary<E演奏レーン, CCounter>();
			base.On活性化();
		}
		public override int On進行() {
			if (base.b活性化してない)
				return 0;
			foreach (CCounter ct in this.dicヒット中のパッド.Values) {
				ct.t進行();
			}
			return 0;
		}
		public override void On描画(IntPtr hDevice) {
			if (base.b活性化してない)
				return;
			using (Graphics g = Graphics.FromImage(CDirect3D.tデバイスを取得する(hDevice).bmpバックバッファ)) {
				foreach (var kvp in Theme.演奏.dicパッドの中心スクリーン座標px) {
					// Example: 30 ms after a hit the counter is 3, so the alpha is 48 + 7 * 20 = 188.
					int nアルファ = 48;
					CCounter ct;
					if (this.dicヒット中のパッド.TryGetValue(kvp.Key, out ct)) {
						nアルファ += (10 - ct.n現在の値) * 20;
					}
					using (var brush = new SolidBrush(Color.FromArgb(nアルファ, Color.White))) {
						g.FillRectangle(brush, kvp.Value.X - 20, kvp.Value.Y - 8, 40, 16);
					}
				}
			}
		}

		private Dictionary<E演奏レーン, CCounter> dicヒット中のパッド;
	}
}
