/*
 * Holds the song list together with the score, BGM and video of the song being played. tスコアを読み込む
 * parses a score, finds the first audio file with a configured extension in the score's folder,
 * extracts its WAV image into r現在演奏中のスコアのBGM, and records that file as the background-video path.
 * The merge method rebuilds list曲リスト from every configured SongList file. Dispose drops the list
 * and releases the current score, BGM and video.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// スコア、BGM、動画のクラス。SongListはプレイリストの側。
	/// </summary>
	internal class Song : IDisposable
	{		
		// プロパティ

		public List<SongNode> list曲リスト = new List<SongNode>();
		public string str背景動画ファイルパス
		{
			get;
			protected set;
		}
		/// <summary>
		/// -1 means there is no chip to start drawing from; a load sets it to 0 when the score has
		/// at least one chip.
		/// </summary>
		public int n描画開始チップ番号 = -1;

		public Song()
		{
			this.str背景動画ファイルパス = null;
		}

		public Cスコア tスコアを読み込む ( string strスコアファイル名 )
		{
			Cスコア sc = new Cスコア();

			try
			{
				sc.t曲データファイルを読み込む( strスコアファイル名 );

				string str曲ファイル名 = FDK.Utils.t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す ( Path.GetDirectoryName ( strスコアファイル名 ), Global.User.Config.SongFileExtensions );
				// When no audio file is found, the score is disposed and null is returned; the BGM
				// and video path from an earlier load stay as they were.
				if ( string.IsNullOrEmpty ( str曲ファイル名 ) )
				{
					Global.tDisposeする ( ref sc );
					return null;
				}

                // WAVイメージを抽出して、楽曲のBGMを取得。
                try
                {
                    var wavstream = new MemoryStream();
                    C音声ストリーム抽出.tWAVイメージ抽出( str曲ファイル名, ref wavstream );
                    this.r現在演奏中のスコアのBGM = Global.SoundDevice.tサウンドを作成する ( wavstream.ToArray() );
                }
                catch (Exception e)
                {
                    FDK.Utils.t例外の詳細をログに出力する( e );
                    this.r現在演奏中のスコアのBGM = null;
                    // The rethrow reaches the outer catch, which logs the exception again and
                    // disposes the score.
                    throw;
                }

				// The audio file that supplied the BGM also serves as the background-video path.
				str背景動画ファイルパス = str曲ファイル名;
				n描画開始チップ番号 = sc.listチップ.Count > 0 ? 0 : -1;
			}
			catch ( Exception e )
			{
				FDK.Utils.t例外の詳細をログに出力する ( e );
				Global.tDisposeする ( ref sc );
			}

			return sc;
		}
		/// <summary>
		/// 曲リストをクリアしてから Config に記された物理ファイルの曲リストをすべて読み込んでマージする。
		/// </summary>
        public void t曲リストをクリアしConfigに記されているSongListをすべて読み込んでマージする()
        {
            // A fresh list replaces the old one, so entries never build up across calls. Their
            // order follows the configured file order, then each file's own order.
            this.list曲リスト = new List<SongNode>();

                foreach ( var filename in Global.User.Config.SongListFiles )
                {
                    SongList SL = SongList.t読み込む(filename);

                    if (SL != null)
                    {
                        foreach ( var SN in SL.Songs )
                        {
                            list曲リスト.Add(SN);
                        }
                    }
                }
        }



		#region [ IDisposable 実装 ]
		//-----------------
		public void Dispose()
		{
			this.list曲リスト = null;
			Global.tDisposeする ( ref this.r現在演奏中の曲のスコア );
			Global.tDisposeする ( ref this.r現在演奏中のスコアのBGM );
			Global.tDisposeする ( ref this.r現在演奏中のスコアの背景動画 );
		}
		//-----------------
		#endregion


		#region [ その他 ]
		//-----------------
		public SongNode r現在演奏中の曲;
		public Cスコア r現在演奏中の曲のスコア;
		public FDK.CMediaSession r現在演奏中のスコアの背景動画;
		public FDK.CSound r現在演奏中のスコアのBGM;
		//-----------------
		#endregion
	}
}
