/*
 * Runs the input-assignment window as a two-phase activity. The phase value sits in a thread-safe
 * wrapper that both hooks read: On描画前 calls the window's tメイン処理 while in ダイアログ表示 and then marks
 * 完了, and On進行 reports 完了 from then on. tリセット moves back to ダイアログ表示 so the next pre-draw opens the
 * window again.
 */
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// 入力デバイスの割り当てを設定する、進行モジュール。
	/// </summary>
	/// <remarks>
	/// インスタンスは起動直後に１つのみ生成され、進行モジュールの先頭に常時登録される。
	/// ユーザーが「ファイル」→「キーコンフィグ」メニューを選択すると、自身が保持する進行モジュールのリストの先頭に登録される。
	/// リストの先頭は全アクティビティの中で最も優先度が高いため、このときもっとも強い排他が行われ、
	/// このアクティビティが終了するまで他の進行モジュールは一切、動作しない。
	/// </remarks>
	internal class CAct入力割当 : CActivity
	{
		// メソッド

		public void tリセット()
		{
			this.eフェーズID.Set ( EフェーズID.ダイアログ表示 );
		}

		public override int On進行()
		{
			EフェーズID eフェーズ = this.eフェーズID.Get();

			if ( eフェーズ == EフェーズID.完了 )
				return ( int ) E戻り値.完了;

			return ( int ) E戻り値.継続;
		}
		public override void On描画前()
		{
			if ( this.b活性化してない )
				return;

			EフェーズID eフェーズ = this.eフェーズID.Get();
			if ( eフェーズ == EフェーズID.ダイアログ表示 )
			{
				var inputassign = new C入力割当ウィンドウ();
				inputassign.tメイン処理( Global.App.Window ); // ここで入力割当ウィンドウを表示する。

				// The phase changes only after tメイン処理 returns, so On進行 keeps returning 継続 until
				// then.
				this.eフェーズID.Set ( EフェーズID.完了 );
			}
		}


		// その他

		#region [ private ]
		//-----------------
		private enum EフェーズID
		{
			ダイアログ表示,
			完了
		}
		private Cスレッドセーフ<EフェーズID> eフェーズID = new Cスレッドセーフ<EフェーズID>( EフェーズID.ダイアログ表示 );
		//-----------------
		#endregion
	}
}
