/*
 * Opens the configuration window as a modal dialog from On描画前, then sets the phase to 完了 so On進行
 * reports completion; tリセット rearms it to show the dialog again.
 */
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	internal class CActコンフィグ : CActivity
	{
		private Cスレッドセーフ<EフェーズID> eフェーズID = new Cスレッドセーフ<EフェーズID>( EフェーズID.ダイアログ表示 );


		public void tリセット()
		{
			this.eフェーズID.Set( EフェーズID.ダイアログ表示 );
		}

		public override int On進行() {
			EフェーズID eph = this.eフェーズID.Get();

			if( eph == EフェーズID.完了 )
				return (int) E戻り値.完了;

			return (int) E戻り値.継続;
		}

		public override void On描画前()
		{
			if( !base.b活性化してない )
			{
				EフェーズID eph = this.eフェーズID.Get();

				switch( eph )
				{
					case EフェーズID.ダイアログ表示:
						// コンフィグウィンドウのオブジェクトを生成する
						Cコンフィグウィンドウ FormChild = new Cコンフィグウィンドウ( Global.App.Window );

						// オーナーウィンドウを無効化するので、キー操作・ペイントを中断する
						Global.tダイアログ表示の前処理();

						// ダイアログを表示する
						FormChild.ShowDialog();

						// オーナーウィンドウを有効化して、オーナーウィンドウをアクティブにする
						Global.tダイアログ表示の後処理();

						FormChild.Dispose();

						// Set only after the dialog has closed, so the next On進行 returns 完了 and
						// this case is not reached again until tリセット.
						this.eフェーズID.Set( EフェーズID.完了 );
						break;
				}
			}
		}


		private enum EフェーズID
		{
			ダイアログ表示,
			完了
		}
	}
}
