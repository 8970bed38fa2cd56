/*
 * Stores song-wheel entries as XML. Loading expands macros in the top-level ScoreFile paths and
 * then normalizes recursively: empty titles get a placeholder, and score paths are made absolute
 * against the user folder and checked on disk. Entries whose score file is missing or invalid are
 * removed. Saving turns the top-level paths into macro form, saves, and expands them back.
 */
using System;
using System.Collections.Generic;
using FDK;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace StrokeStyleT
{
	/// <summary>
	/// Song List (Song Wheel) Read/Write to XML-File
	/// </summary>
	[Serializable]
	public class SongList : ISerializableXML
	{
		
		public List<SongNode> Songs = new List<SongNode>();

		internal static SongList t読み込む ( string strFileName )
		{
			SongList SL = null;

			try
			{
				// CXMLFile itself returns a new instance when the file is missing or unreadable.
				SL = CXMLFile<SongList>.t読み込む( strFileName );
			}
			catch ( FileNotFoundException )
			{
				SL = new SongList();
			}
			catch ( Exception ex )
			{
				FDK.Utils.t例外の詳細をログに出力する( ex );

				SL = new SongList();
			}

			// read スコアファイル名
			for ( int i = 0; i < SL.Songs.Count; i++ )
			{
				// Only top-level entries are expanded here; the children of BOX entries are left
				// as stored.
				if ( !string.IsNullOrEmpty ( SL.Songs[i].ScoreFile ) )
					Folder.tファイルパス内のマクロを展開する ( ref SL.Songs[i].ScoreFile );
			}


			// すべて再帰的に標準化する
			tSongs要素を再帰的に標準化する ( SL.Songs );


			return SL;
		}

		internal void t保存する ( string strFileName )
		{
			// write スコアファイル名
			for ( int i = 0; i < this.Songs.Count; i++ )
			{
				if ( !string.IsNullOrEmpty ( this.Songs[i].ScoreFile ) )
					Folder.tファイルパスをマクロ付きパスに変換する ( ref this.Songs[i].ScoreFile );
			}

			
			try {
				CXMLFile<SongList>.t保存する<SongList>( this, strFileName );
			} catch ( Exception e ) {
				MessageBox.Show( string.Format( "ファイルの保存に失敗しました。[{0}]\n--------\n", Folder.tファイルパスをマクロ付きパスに変換する( strFileName ) ) + e.ToString() );
			}
			
			// read スコアファイル名
			for ( int i = 0; i < this.Songs.Count; i++ )
			{
				// Restores the expanded paths, whether or not the save succeeded.
				if ( !string.IsNullOrEmpty ( this.Songs[i].ScoreFile ) )
					Folder.tファイルパス内のマクロを展開する ( ref this.Songs[i].ScoreFile );
			}
		}

		/// <summary>
		/// Songリスト内の要素を再帰的安全化(→曲目リストに登録されている情報の不足を補ったり、誤りを修正する)
		/// </summary>
		protected static void tSongs要素を再帰的に標準化する ( List<SongNode> songs )	// List<SONGNODE> の標準化
		{
			foreach ( SongNode song in songs )
			{
				if ( string.IsNullOrEmpty ( song.Title ) ) song.Title = "(no title)";


				if ( string.IsNullOrEmpty ( song.ScoreFile ) )
				{
					song.ScoreFile = "";
				}
				else
				{
					try {
						// A trimmed, relative path is resolved against stgユーザ個別フォルダ, and a path
						// that does not exist afterwards is treated like an invalid one.
						song.ScoreFile = Folder.tパスの正当性を確認のうえ絶対パスに変換して返す ( song.ScoreFile.Trim(), Folder.stgユーザ個別フォルダ);
						if ( !File.Exists ( song.ScoreFile ) ) throw new FileNotFoundException ();		 // ファイルが存在しなければ例外を発生させる
					}
					catch {
						song.ScoreFile = "";
						// The BOX recursion below is skipped, and the entry, now with an empty
						// ScoreFile, is removed after the loop.
						continue;	// ここでこの要素 (song) の処理は終了。				
					}


					// Children are normalized only when the BOX has a valid, existing ScoreFile of
					// its own.
					if ( song.e種別 == SongNode.E種別.BOX && song.childlen != null )
					{
						tSongs要素を再帰的に標準化する ( song.childlen );
					}

				}
			}

			// スコアファイル名が記されていないものを削除する。
			songs.RemoveAll ( ( song ) => { return string.IsNullOrEmpty ( song.ScoreFile ); } );

		}

		/// <summary>
		/// Empty, so the fallback instance holds an empty song list.
		/// </summary>
		public void t規定の初期化(){}

		
	}
}
