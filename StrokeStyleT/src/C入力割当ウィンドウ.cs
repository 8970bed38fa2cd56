/*
 * Keeps the lane-to-key map and a dialog that edits it. The map is loaded from the user folder's
 * XML file. The dialog lists the nine lanes with their keys, assigns the next key pressed to the
 * selected lane, and writes the file only when closed with OK. Cancel leaves the file as it was,
 * and the next load discards the edits.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// 演奏レーンごとのキーの割り当て表。ユーザ個別フォルダに xml ファイルとして読み書きされる。
	/// </summary>
	public class C入力割当 : CSerializableDictionary<E演奏レーン, Key>, ISerializableXML
	{
		/// <summary>
		/// The defaults put the nine lanes, left to right, on the keys A through L of the home row.
		/// </summary>
		public void t規定の初期化()
		{
			this[ E演奏レーン.LeftCymbal ] = Key.A;
			this[ E演奏レーン.HiHat ] = Key.S;
			this[ E演奏レーン.FootPedal ] = Key.D;
			this[ E演奏レーン.Snare ] = Key.F;
			this[ E演奏レーン.Tom1 ] = Key.G;
			this[ E演奏レーン.Bass ] = Key.H;
			this[ E演奏レーン.Tom2 ] = Key.J;
			this[ E演奏レーン.Tom3 ] = Key.K;
			this[ E演奏レーン.RightCymbal ] = Key.L;
		}
	}

	/// <summary>
	/// 各レーンを演奏するキーを表示し、選択したレーンで押されたキーをそのレーンに割り当てるウィンドウ。
	/// OK で割り当て表を保存し、キャンセルでは何も変更しない。
	/// </summary>
	internal class C入力割当ウィンドウ : Form
	{
		/// <summary>
		/// Built from the current user folder on each read, so it follows a login that changes that
		/// folder.
		/// </summary>
		public static string stg入力割当ファイル
		{
			get { return Path.Combine( Folder.stgユーザ個別フォルダ, "InputAssign.xml" ); }
		}

		public static C入力割当 t入力割当を読み込む()
		{
			return CXMLFile<C入力割当>.t読み込む( stg入力割当ファイル );
		}

		public C入力割当ウィンドウ()
		{
			this.Text = "キーコンフィグ";
			this.ClientSize = new System.Drawing.Size( 260, 240 );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.listBoxレーン = new ListBox() { Location = new System.Drawing.Point( 8, 8 ), Size = new System.Drawing.Size( 244, 190 ) };
			// A key pressed in the list goes through its numeric value to FDK.Key. The assign
			// method rejects values that Key does not define.
			this.listBoxレーン.KeyDown += ( sender, e ) => { e.Handled = true; this.t選択中のレーンにキーを割り当てる( (Key) (int) e.KeyCode ); };
			var buttonOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point( 96, 208 ) };
			var buttonキャンセル = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point( 177, 208 ) };
			this.Controls.AddRange( new Control[] { this.listBoxレーン, buttonOK, buttonキャンセル } );
		}

		public void tメイン処理( Form owner )
		{
			this.Owner = owner;
			this.入力割当 = t入力割当を読み込む();
			this.tレーン一覧を更新する();
			// Starts on the first row, which is LeftCymbal.
			this.listBoxレーン.SelectedIndex = 0;

			// オーナーウィンドウを無効化するので、キー操作・ペイントを中断する
			Global.tダイアログ表示の前処理();

			if( this.ShowDialog() == DialogResult.OK )
				CXMLFile<C入力割当>.t保存する<C入力割当>( this.入力割当, stg入力割当ファイル );

			// オーナーウィンドウを有効化して、オーナーウィンドウをアクティブにする
			Global.tダイアログ表示の後処理();
		}

		/// <summary>
		/// 割り当てられるのは FDK.Key に定義されているキーだけ。
		/// </summary>
		internal void t選択中のレーンにキーを割り当てる( Key key )
		{
			if( this.listBoxレーン.SelectedIndex < 0 || !Enum.IsDefined( typeof( Key ), key ) )
				return;

			int n選択位置 = this.listBoxレーン.SelectedIndex;
			// Rows skip Unknown, which is the enum's first value, so row 3 maps to enum index 4,
			// Snare.
			this.入力割当[ (E演奏レーン) Enum.GetValues( typeof( E演奏レーン ) ).GetValue( n選択位置 + 1 ) ] = key;		// +1 は Unknown の分
			this.tレーン一覧を更新する();
			// Rebuilding the list clears the selection, so the same row is selected again.
			this.listBoxレーン.SelectedIndex = n選択位置;
		}

		private ListBox listBoxレーン;
		private C入力割当 入力割当;

		private void tレーン一覧を更新する()
		{
			this.listBoxレーン.Items.Clear();
			foreach( E演奏レーン eレーン in Enum.GetValues( typeof( E演奏レーン ) ) )
			{
				if( eレーン == E演奏レーン.Unknown )
					continue;

				Key key;
				// A lane with no key in the loaded file is shown as "-".
				this.listBoxレーン.Items.Add( string.Format( "{0} : {1}", eレーン, this.入力割当.TryGetValue( eレーン, out key ) ? key.ToString() : "-" ) );
			}
		}
	}
}
