/*
 * The selection runs as a two-phase state kept in a thread-safe holder. While the phase is
 * ダイアログ表示, On描画前 shows a modal dialog with one user per subfolder of Folder.stgユーザフォルダ, stores the
 * chosen name and switches to 完了. On進行 then reports 完了 instead of 継続. tリセット clears the name and
 * returns to the dialog phase so the selection can run again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// ログインするユーザを選択する、進行モジュール。
	/// </summary>
	internal class CActユーザ選択 : CActivity
	{
		/// <summary>
		/// 選択されたユーザ名。キャンセルされた場合は空文字列。
		/// </summary>
		public string stg選択されたユーザ名 = "";

		public void tリセット()
		{
			this.stg選択されたユーザ名 = "";
			this.eフェーズID.Set( EフェーズID.ダイアログ表示 );
		}
		public override int On進行()
		{
			return ( this.eフェーズID.Get() == EフェーズID.完了 ) ? (int) E戻り値.完了 : (int) E戻り値.継続;
		}
		public override void On描画前()
		{
			if( this.b活性化してない || this.eフェーズID.Get() != EフェーズID.ダイアログ表示 )
				return;

			// ユーザ選択ウィンドウを生成する。ユーザはユーザフォルダ内のフォルダ１つにつき１人。
			var FormChild = new CDrumsControlableFormBase( Global.App.Window ) {
				Text = "ユーザ選択",
				ClientSize = new System.Drawing.Size( 240, 200 ),
				FormBorderStyle = FormBorderStyle.FixedDialog,
				StartPosition = FormStartPosition.CenterParent,
			};
			var listBoxユーザ = new ListBox() { Location = new System.Drawing.Point( 8, 8 ), Size = new System.Drawing.Size( 224, 150 ) };
			// Only folder names are listed, in the order Directory.GetDirectories returns them.
			listBoxユーザ.Items.AddRange( Directory.GetDirectories( Folder.stgユーザフォルダ ).Select( ( path ) => Path.GetFileName( path ) ).ToArray() );
			if( listBoxユーザ.Items.Count > 0 )
				listBoxユーザ.SelectedIndex = 0;
			var buttonOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point( 76, 166 ) };
			var buttonキャンセル = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point( 157, 166 ) };
			FormChild.Controls.AddRange( new Control[] { listBoxユーザ, buttonOK, buttonキャンセル } );
			FormChild.AcceptButton = buttonOK;
			FormChild.CancelButton = buttonキャンセル;

			// オーナーウィンドウを無効化するので、キー操作・ペイントを中断する
			Global.tダイアログ表示の前処理();

			// ShowDialog blocks here until the dialog closes. With no folders nothing is selected,
			// so even OK leaves the name empty.
			if( FormChild.ShowDialog() == DialogResult.OK && listBoxユーザ.SelectedItem != null )
				this.stg選択されたユーザ名 = (string) listBoxユーザ.SelectedItem;

			// オーナーウィンドウを有効化して、オーナーウィンドウをアクティブにする
			Global.tダイアログ表示の後処理();

			FormChild.Dispose();
			// Set last, so On進行 sees 完了 only after the name is stored and the dialog is disposed.
			this.eフェーズID.Set( EフェーズID.完了 );
		}

		private enum EフェーズID
		{
			ダイアログ表示,
			完了
		}
		private Cスレッドセーフ<EフェーズID> eフェーズID = new Cスレッドセーフ<EフェーズID>( EフェーズID.ダイアログ表示 );
	}
}
