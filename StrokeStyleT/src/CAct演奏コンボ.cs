using System;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// Holds the combo count and draws it to the left of, over, or to the right of the lanes, as
	/// Config.ComboPosition says.
	/// </summary>
	internal class CAct演奏コンボ : CActivity {
		public int nCOMBO値;

		public CAct演奏コンボ() {
			base.list子Activities.Add(this.Act英数字描画 = new CAct英数字描画());
		}
		public override void On活性化() {
			if (base.b活性化してる)
				return;
			this.nCOMBO値 = 0;
			base.On活性化();
		}
		public override int On進行() {
			return this.nCOMBO値;
		}
		public override void On描画(IntPtr hDevice) {
			if (base.b活性化してない || this.nCOMBO値 == 0)
				return;
			int nX;
			switch (Global.User.Config.ComboPosition) {
				case Eコンボ表示位置.LEFT:
					nX = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X - 200;
					break;
				case Eコンボ表示位置.CENTER:
					nX = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom1].X - 40;
					break;
				case Eコンボ表示位置.RIGHT:
					nX = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.RightCymbal].X + 100;
					break;
				default:
					return;
			}
			this.Act英数字描画.t表示(hDevice, nX, 260, CAct英数字描画.E種別.大, this.nCOMBO値.ToString());
			this.Act英数字描画.t表示(hDevice, nX, 305, CAct英数字描画.E種別.白, "COMBO");
		}

		private CAct英数字描画 Act英数字描画;
	}
}
