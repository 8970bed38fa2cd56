using System;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// Draws short ASCII text straight into the back buffer with System.Drawing, so no font
	/// image is needed in the theme.
	/// </summary>
	internal class CAct英数字描画 : CActivity {
		public enum E種別 {
			白,
			大
		}
		public override void Onリソースの作成(IntPtr hDevice) {
			if (base.b活性化してない)
				return;
			this.font白 = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.font大 = new Font(FontFamily.GenericSansSerif, 40f, FontStyle.Bold, GraphicsUnit.Pixel);
			base.Onリソースの作成(hDevice);
		}
		public override void Onリソースの解放() {
			if (base.b活性化してない)
				return;
			Global.tDisposeする<Font>(ref this.font白);
			Global.tDisposeする<Font>(ref this.font大);
			base.Onリソースの解放();
		}
		/// <summary>
		/// (x, y) is the top-left corner of the text.
		/// </summary>
		public void t表示(IntPtr hDevice, int x, int y, E種別 e種別, string str文字列) {
			if (base.b活性化してない || this.font白 == null)
				return;
			using (Graphics g = Graphics.FromImage(CDirect3D.tデバイスを取得する(hDevice).bmpバックバッファ)) {
				g.DrawString(str文字列, (e種別 == E種別.大) ? this.font大 : this.font白, Brushes.White, x, y);
			}
		}

		private Font font白;
		private Font font大;
	}
}
