/*
 * Each lane keeps only its latest judgement, with its own 0..50 counter stepping every 10 ms. t表示
 * replaces any earlier entry, On進行 advances all counters, and On描画 draws the judgement's enum name
 * while its counter is still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	/// <summary>
	/// Shows the last judgement of each lane above its pad for 0.5 s.
	/// </summary>
	internal class CAct演奏判定文字列 : CActivity {
		public CAct演奏判定文字列() {
			base.list子Activities.Add(this.Act英数字描画 = new CAct英数字描画());
		}
		public void t表示(E演奏レーン eレーン, E判定 e判定) {
			this.dic表示中の判定[eレーン] = Tuple.Create(e判定, new CCounter(0, 50, 10));
		}
		public override void On活性化() {
			if (base.b活性化してる)
				return;
			// Entries are never removed. Finished ones stay until the next activation but are
			// skipped when drawing.
			this.dic表示中の判定 = new Dictionary<E演奏レーン, Tuple<E判定, CCounter>>();
			base.On活性化();
		}
		public override int On進行() {
			if (base.b活性化してない)
				return 0;
			foreach (var 判定 in this.dic表示中の判定.Values) {
				判定.Item2.t進行();
			}
			return 0;
		}
		public override void On描画(IntPtr hDevice) {
			if (base.b活性化してない)
				return;
			foreach (var kvp in this.dic表示中の判定) {
				if (kvp.Value.Item2.b終了値に達してない) {
					Point pt = Theme.演奏.dicパッドの中心スクリーン座標px[kvp.Key];
					this.Act英数字描画.t表示(hDevice, pt.X - 22, pt.Y - 60, CAct英数字描画.E種別.白, kvp.Value.Item1.ToString());
				}
			}
		}

		private CAct英数字描画 Act英数字描画;
		private Dictionary<E演奏レーン, Tuple<E判定, CCounter>> dic表示中の判定;
	}
}
