/*
 * Holds one user's settings and is read from and written to XML. Song list paths are stored with
 * folder macros and expanded when loaded. Saving converts them to macros, writes the file, then
 * expands them again, so the object in memory always holds full paths. The all-auto flag is
 * derived and is not written.
 */
using System;
using System.Xml.Serialization;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// ユーザ別の設定。ユーザ個別フォルダに xml ファイルとして読み書きされる。
	/// </summary>
	[Serializable]
	public class Config : ISerializableXML
	{
		public bool AutoPlayLeftCymbal = true;
		public bool AutoPlayFootPedal = true;
		public bool AutoPlayHiHat = true;
		public bool AutoPlaySnare = true;
		public bool AutoPlayTom1 = true;
		public bool AutoPlayBass = true;
		public bool AutoPlayTom2 = true;
		public bool AutoPlayTom3 = true;
		public bool AutoPlayRightCymbal = true;

		// ヒット判定範囲[ms]。Perfect ≦ Great ≦ Good ≦ Poor であること。
		public int PerfectRange = 34;
		public int GreatRange = 67;
		public int GoodRange = 84;
		/// <summary>
		/// The stage treats a chip as passed once the time is more than this many ms after its draw
		/// time.
		/// </summary>
		public int PoorRange = 117;

		public bool Windowed = true;
		public bool VSyncWait = true;
		public float ScrollSpeed = 1.0f;
		public int PlayFrameOpacity = 80;		// [%]
		/// <summary>
		/// Each of these three flags chooses whether that cymbal joins the left or the right cymbal
		/// lane.
		/// </summary>
		public bool ChinaLeft = false;
		public bool RideLeft = false;
		public bool SplashLeft = true;
		public Eコンボ表示位置 ComboPosition = Eコンボ表示位置.CENTER;
		public bool HitSound = true;

		// パスはマクロ付きで保存され、読み込み時に展開される。
		public string[] SongListFiles = new string[] { "$(Data)/Songs/SongList.xml" };
		public string[] SongFileExtensions = new string[] { ".mp4" };

		[XmlIgnore]
		public bool b全オートである
		{
			get
			{
				// True only when all nine lanes are auto-played; one lane played by hand makes it
				// false.
				return this.AutoPlayLeftCymbal && this.AutoPlayFootPedal && this.AutoPlayHiHat && this.AutoPlaySnare && this.AutoPlayTom1 && this.AutoPlayBass && this.AutoPlayTom2 && this.AutoPlayTom3 && this.AutoPlayRightCymbal;
			}
		}

		/// <summary>
		/// Does nothing; the field initializers already hold every default value.
		/// </summary>
		public void t規定の初期化()
		{
		}

		internal static Config t読み込む( string strFileName )
		{
			Config config = CXMLFile<Config>.t読み込む( strFileName );

			// Each entry is expanded in place, for example $(Data) becomes the system data folder.
			for( int i = 0; i < config.SongListFiles.Length; i++ )
				Folder.tファイルパス内のマクロを展開する( ref config.SongListFiles[ i ] );

			return config;
		}
		internal void t保存する( string strFileName )
		{
			// The macro form is only for the file. The loop after saving restores the full paths
			// so callers see no change.
			for( int i = 0; i < this.SongListFiles.Length; i++ )
				Folder.tファイルパスをマクロ付きパスに変換する( ref this.SongListFiles[ i ] );

			CXMLFile<Config>.t保存する<Config>( this, strFileName );

			for( int i = 0; i < this.SongListFiles.Length; i++ )
				Folder.tファイルパス内のマクロを展開する( ref this.SongListFiles[ i ] );
		}
	}
}
