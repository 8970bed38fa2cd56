using System;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// Draws the song's background video as a thumbnail to the right of the lanes, or the thumbnail's frame.
	/// </summary>
	internal class CAct演奏背景動画 : CActivity {
		public enum E種別 {
			サムネイル,
			サムネイル枠
		}
		public void On描画(IntPtr hDevice, E種別 e種別) {
			if (base.b活性化してない)
				return;
			if (e種別 == E種別.サムネイル枠) {
				using (Graphics g = Graphics.FromImage(CDirect3D.tデバイスを取得する(hDevice).bmpバックバッファ)) {
					g.DrawRectangle(Pens.Gray, this.rcサムネイル);
				}
				return;
			}
			Global.Song.r現在演奏中のスコアの背景動画.t最新のサンプルを描画する();
		}

		private readonly Rectangle rcサムネイル = new Rectangle(920, 40, 320, 180);
	}
}
