using System;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	internal partial class CAct演奏チップファイア {
		#region[ private ]
		private CAct演奏チップファイア火花 Act火花;
		private CAct演奏チップファイア拡散粒子 Act拡散粒子;
		private CAct演奏チップファイア拡大波 Act拡大波;
		#endregion
	}

	/// <summary>
	/// A flame that rises 40 px from the fire point and fades out in 250 ms. Up to n最大数 burn at
	/// once; the oldest is reused when all are burning.
	/// </summary>
	internal class CAct演奏チップファイア火花 : CActivity {
		public CAct演奏チップファイア火花(int n最大数) {
			this.pt発火位置 = new Point[n最大数];
			this.ct進行 = new CCounter[n最大数];
		}
		public void t2D発火(Point pt発火位置) {
			this.pt発火位置[this.n次の番号] = pt発火位置;
			this.ct進行[this.n次の番号] = new CCounter(0, 25, 10);
			this.n次の番号 = (this.n次の番号 + 1) % this.ct進行.Length;
		}
		public override int On進行() {
			foreach (CCounter ct in this.ct進行) {
				if (ct != null)
					ct.t進行();
			}
			return 0;
		}
		public void On描画(IntPtr hDevice, CTexture tx) {
			for (int i = 0; i < this.ct進行.Length; i++) {
				if (this.ct進行[i] == null || !this.ct進行[i].b終了値に達してない)
					continue;
				int n = this.ct進行[i].n現在の値;
				tx.vc拡大縮小倍率 = new Vector3(1f, 1f, 1f);
				tx.n透明度 = 255 - n * 10;
				tx.t2D描画(hDevice, this.pt発火位置[i].X - tx.szテクスチャサイズ.Width / 2, this.pt発火位置[i].Y - tx.szテクスチャサイズ.Height / 2 - n * 40 / 25);
			}
		}

		private Point[] pt発火位置;
		private CCounter[] ct進行;
		private int n次の番号 = 0;
	}

	/// <summary>
	/// Each fire throws n1回の粒子数 particles outward in random directions; they fly up to 60 px and
	/// fade out in 300 ms.
	/// </summary>
	internal class CAct演奏チップファイア拡散粒子 : CActivity {
		public CAct演奏チップファイア拡散粒子(int n最大数, int n1回の粒子数) {
			this.pt発火位置 = new Point[n最大数];
			this.f角度 = new double[n最大数];
			this.ct進行 = new CCounter[n最大数];
			this.n1回の粒子数 = n1回の粒子数;
		}
		public void t2D発火(Point pt発火位置) {
			for (int i = 0; i < this.n1回の粒子数; i++) {
				this.pt発火位置[this.n次の番号] = pt発火位置;
				this.f角度[this.n次の番号] = this.rand.NextDouble() * Math.PI * 2;
				this.ct進行[this.n次の番号] = new CCounter(0, 30, 10);
				this.n次の番号 = (this.n次の番号 + 1) % this.ct進行.Length;
			}
		}
		public override int On進行() {
			foreach (CCounter ct in this.ct進行) {
				if (ct != null)
					ct.t進行();
			}
			return 0;
		}
		public void On描画(IntPtr hDevice, CTexture tx) {
			tx.vc拡大縮小倍率 = new Vector3(1f, 1f, 1f);
			for (int i = 0; i < this.ct進行.Length; i++) {
				if (this.ct進行[i] == null || !this.ct進行[i].b終了値に達してない)
					continue;
				int n = this.ct進行[i].n現在の値;
				tx.n透明度 = 255 - n * 8;
				tx.t2D描画(hDevice,
					this.pt発火位置[i].X + (int)(Math.Cos(this.f角度[i]) * n * 2) - tx.szテクスチャサイズ.Width / 2,
					this.pt発火位置[i].Y + (int)(Math.Sin(this.f角度[i]) * n * 2) - tx.szテクスチャサイズ.Height / 2);
			}
		}

		private Point[] pt発火位置;
		private double[] f角度;
		private CCounter[] ct進行;
		private int n1回の粒子数;
		private int n次の番号 = 0;
		private Random rand = new Random();
	}

	/// <summary>
	/// A wave that grows from f開始倍率 to f終了倍率 of the texture size in n拡大時間ms, fading from
	/// f開始時の不透明度 to nothing. It lies in the plane facing vc法線; the stand-in renderer
	/// draws only the screen plane, (0, 0, 1).
	/// </summary>
	internal class CAct演奏チップファイア拡大波 : CActivity {
		public CAct演奏チップファイア拡大波(int n最大数) {
			this.st波 = new ST波[n最大数];
		}
		public void t3D発火(Vector3 vc中心位置, Vector3 vc法線, float f開始倍率, float f終了倍率, int n拡大時間ms, float f開始時の不透明度) {
			this.st波[this.n次の番号] = new ST波() {
				vc中心位置 = vc中心位置,
				f開始倍率 = f開始倍率,
				f終了倍率 = f終了倍率,
				f開始時の不透明度 = f開始時の不透明度,
				// 100 steps over the whole time. Example: 200 ms gives one step every 2 ms.
				ct進行 = new CCounter(0, 100, Math.Max(1, n拡大時間ms / 100)),
			};
			this.n次の番号 = (this.n次の番号 + 1) % this.st波.Length;
		}
		public override int On進行() {
			foreach (ST波 波 in this.st波) {
				if (波.ct進行 != null)
					波.ct進行.t進行();
			}
			return 0;
		}
		public void On描画(IntPtr hDevice, CTexture tx) {
			foreach (ST波 波 in this.st波) {
				if (波.ct進行 == null || !波.ct進行.b終了値に達してない)
					continue;
				float f進行率 = 波.ct進行.n現在の値 / 100f;
				float f倍率 = 波.f開始倍率 + (波.f終了倍率 - 波.f開始倍率) * f進行率;
				tx.vc拡大縮小倍率 = new Vector3(f倍率, f倍率, 1f);
				tx.n透明度 = (int)(255 * 波.f開始時の不透明度 * (1f - f進行率));
				tx.t2D描画(hDevice,
					(int)(波.vc中心位置.X - tx.szテクスチャサイズ.Width * f倍率 / 2),
					(int)(波.vc中心位置.Y - tx.szテクスチャサイズ.Height * f倍率 / 2));
			}
		}

		private struct ST波 {
			public Vector3 vc中心位置;
			public float f開始倍率;
			public float f終了倍率;
			public float f開始時の不透明度;
			public CCounter ct進行;
		}
		private ST波[] st波;
		private int n次の番号 = 0;
	}
}
