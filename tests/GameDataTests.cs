/*
 * Exercises the game's data layer on files written into a fresh temporary folder. It covers
 * reading scores into timed chips, loading and saving song and kit lists with $(User) and $(Data)
 * path macros, and the virtual drums' choice of sound, volume and pan. It also covers the fallback
 * to defaults on a broken XML file and the XML form of CSerializableDictionary. The constructor
 * points the system and user folders into that folder and resets the global Config and sound
 * device; Dispose restores the folders and deletes the folder, so each test starts from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using FDK;
using StrokeStyleT;
using Xunit;

namespace Tests
{
	// Folder と Global を書き換えるので、他と順に実行する。
	[Collection( "Global" )]
	public class GameDataTests : IDisposable
	{
		public GameDataTests()
		{
			// Field initializers run before this body, so stg元のフォルダ already holds the original
			// folders that Dispose puts back.
			Folder.stgシステムフォルダ = Path.Combine( this.stg作業, "data" );
			Folder.stgユーザ個別フォルダ = Path.Combine( this.stg作業, "user" );
			Directory.CreateDirectory( Folder.stgユーザ個別フォルダ );
			Global.User.Config = new Config();
			Global.SoundDevice = new CSoundDevice();
		}
		public void Dispose()
		{
			Folder.stgシステムフォルダ = this.stg元のフォルダ[ 0 ];
			Folder.stgユーザ個別フォルダ = this.stg元のフォルダ[ 1 ];
			Global.User.Config = new Config();
			Directory.Delete( this.stg作業, true );
		}

		[Fact]
		public void スコアは時刻順で小節線と拍線が入る()
		{
			// The parser skips the comment line, the blank line and the text after "#". The "2"
			// after Snare is read as its volume, while Bass, given none, gets 4.
			string stgスコア = this.tファイルを書く( "user/score.txt", "# test\nBPM 150\n0 0/4 背景動画\n1 1/4 Snare 2   # ghost-ish\n\n1 0/4 Bass\n" );
			var score = new Cスコア();
			score.t曲データファイルを読み込む( stgスコア );

			// 150 BPM: 1 拍 400 ms, 1 小節 1600 ms 。最後の小節の後ろに閉じる小節線が 1 本。
			Assert.Equal(
				"0:小節線:0 0:背景動画:0 400:拍線:0 800:拍線:0 1200:拍線:0 1600:小節線:1 1600:Bass:1 2000:拍線:1 2000:Snare:1 2400:拍線:1 2800:拍線:1 3200:小節線:2",
				string.Join( " ", score.listチップ.Select( ( c ) => c.n発声時刻ms + ":" + c.eチップ + ":" + c.n小節番号 ) ) );
			Assert.All( score.listチップ, ( c ) => Assert.Equal( c.n発声時刻ms, c.n描画時刻ms ) );
			Assert.Equal( new[] { 4, 2 }, score.listチップ.Where( ( c ) => c.eチップ == Eチップ.Bass || c.eチップ == Eチップ.Snare ).Select( ( c ) => c.n音量 ) );

			Global.User.Config.ScrollSpeed = 2.0f;
			// At scroll speed 2.0 a time converts to the same number of pixels, and a negative
			// time keeps its sign.
			Assert.Equal( 1000, score.n指定された時間msに対応する符号付きピクセル数を返す( 1000 ) );
			Assert.Equal( -500, score.n指定された時間msに対応する符号付きピクセル数を返す( -500 ) );
		}

		[Fact]
		public void 曲ファイルのないフォルダのスコアはnullになる()
		{
			string stgスコア = this.tファイルを書く( "user/nomedia/score.txt", "BPM 120\n1 0/4 Bass\n" );
			// The folder holds only text files, so with no song file beside the score the whole
			// load yields null.
			this.tファイルを書く( "user/nomedia/readme.txt", "" );

			Assert.Null( new Song().tスコアを読み込む( stgスコア ) );
		}

		[Fact]
		public void 曲リストは標準化され保存後も絶対パスのまま()
		{
			string stgA = this.tファイルを書く( "user/a.txt", "" );
			string stgBox = this.tファイルを書く( "data/box.txt", "" );
			string stg曲リスト = this.tファイルを書く( "user/SongList.xml", @"<SongList><Songs>
 <SongNode><ScoreFile>a.txt</ScoreFile></SongNode>
 <SongNode><Title>blank</Title><ScoreFile> </ScoreFile></SongNode>
 <SongNode><Title>missing</Title><ScoreFile>$(User)/none.txt</ScoreFile></SongNode>
 <SongNode><Title>box</Title><ScoreFile>$(Data)/box.txt</ScoreFile><e種別>BOX</e種別><childlen>
  <SongNode><Title>child</Title><ScoreFile>a.txt</ScoreFile></SongNode>
  <SongNode><Title>child macro</Title><ScoreFile>$(User)/a.txt</ScoreFile></SongNode>
 </childlen></SongNode>
</Songs></SongList>" );

			// "a.txt" resolves against the user folder, the blank ScoreFile and the missing file
			// are dropped, and the untitled song gets "(no title)".
			SongList SL = SongList.t読み込む( stg曲リスト );

			// 子の $(User) は展開されないので、ユーザ個別フォルダからの相対パスとみなされ、見つからずに消える。
			Assert.Equal( new[] { "(no title)", "box" }, SL.Songs.Select( ( s ) => s.Title ) );
			Assert.Equal( new[] { stgA, stgBox }, SL.Songs.Select( ( s ) => s.ScoreFile ) );
			Assert.Equal( new[] { stgA }, SL.Songs[ 1 ].childlen.Select( ( s ) => s.ScoreFile ) );

			string stg保存先 = Path.Combine( Folder.stgユーザ個別フォルダ, "saved.xml" );
			SL.t保存する( stg保存先 );

			// Saving writes macros into the file but leaves the in-memory paths absolute.
			Assert.Equal( new[] { stgA, stgBox }, SL.Songs.Select( ( s ) => s.ScoreFile ) );
			Assert.Contains( "<ScoreFile>$(User)/a.txt</ScoreFile>", File.ReadAllText( stg保存先 ) );
			Assert.Contains( "<ScoreFile>$(Data)/box.txt</ScoreFile>", File.ReadAllText( stg保存先 ) );
		}

		[Fact]
		public void キットリストは読み込みでマクロを展開し保存でマクロに戻す()
		{
			string stgキット = this.tファイルを書く( "data/Kit.xml", "<CKitList><Snare>$(Data)/snare.wav</Snare></CKitList>" );

			CKitList kl = CKitList.t読み込む( stgキット );

			Assert.Equal( "(no name)", kl.KitName );
			// $(Data) is replaced by the system folder, and the "/" after it is kept as written.
			Assert.Equal( Folder.stgシステムフォルダ + "/snare.wav", kl.tチップに対応するサウンドファイル名を取得する( Eチップ.Snare ) );

			string stgBass = kl.Bass = Path.Combine( Folder.stgユーザ個別フォルダ, "bass.wav" );
			string stg保存先 = Path.Combine( Folder.stgユーザ個別フォルダ, "saved.xml" );
			// Bass lies under the user folder, so on saving the folder part becomes $(User) while
			// the platform separator and file name stay as they were.
			kl.t保存する( stg保存先 );

			Assert.Equal( stgBass, kl.Bass );
			string stg保存内容 = File.ReadAllText( stg保存先 );
			Assert.Contains( "<Snare>$(Data)/snare.wav</Snare>", stg保存内容 );
			Assert.Contains( "<Bass>$(User)" + Path.DirectorySeparatorChar + "bass.wav</Bass>", stg保存内容 );
		}

		[Fact]
		public void 仮想ドラムは2音を交互に使いハイハットを止め音量と左右を決める()
		{
			var drums = new CVirtualDrums();
			string w = this.tWAVを書く( "1s.wav" );
			// One 1-second WAV serves every kit sound, so a sound started in the test is still
			// playing when it is checked.
			drums.KitList = new CKitList() { Snare = w, HiHatOpen = w, HiHatClose = w, China = w, Ride = w, Splash = w };
			Global.User.Config.ChinaLeft = true;		// Ride は右、Splash は既定で左。
			drums.tチップに対応するサウンド対応表を構築しサウンドインスタンスを生成する();
			// Reflection reads the private table from each chip to its list of sounds, so the test
			// can see each sound's state.
			var dic = (Dictionary<Eチップ, List<CSound>>) typeof( CVirtualDrums ).GetField( "dicチップ対サウンド対応表", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( drums );

			drums.tドラムサウンドを再生する( Eチップ.Bass, 4 );		// 音のないチップは何もしない。

			drums.tドラムサウンドを再生する( Eチップ.Snare, 2 );
			drums.tドラムサウンドを再生する( Eチップ.Snare, 4 );
			// Two Snare hits go to the two sounds in turn, and each volume level is worth 25:
			// level 2 gives 50 and level 4 gives 100.
			Assert.Equal( new[] { "True 50 0", "True 100 0" }, dic[ Eチップ.Snare ].Select( ( sd ) => sd.b再生中 + " " + sd.n音量 + " " + sd.n位置 ) );
			drums.tドラムサウンドを再生する( Eチップ.Snare, 1 );
			// The third hit comes back to the first sound, and level 1 gives 25.
			Assert.Equal( new[] { 25, 100 }, dic[ Eチップ.Snare ].Select( ( sd ) => sd.n音量 ) );

			drums.tドラムサウンドを再生する( Eチップ.HiHat_Open, 4 );
			Assert.True( dic[ Eチップ.HiHat_Open ][ 0 ].b再生中 );
			drums.tドラムサウンドを再生する( Eチップ.HiHat_Close, 4 );
			// A closed hi-hat stops the open one but leaves the Snare playing.
			Assert.Equal( new[] { false, true, true }, new[] { Eチップ.HiHat_Open, Eチップ.HiHat_Close, Eチップ.Snare }.Select( ( e ) => dic[ e ][ 0 ].b再生中 ) );

			var eシンバル = new[] { Eチップ.China, Eチップ.Ride, Eチップ.Splash };
			foreach( var e in eシンバル )
				drums.tドラムサウンドを再生する( e, 4 );
			// Pan -35 is left and 35 is right, so China follows the ChinaLeft setting.
			Assert.Equal( new[] { -35, 35, -35 }, eシンバル.Select( ( e ) => dic[ e ][ 0 ].n位置 ) );

			drums.Dispose();
		}

		[Fact]
		public void 壊れたXMLファイルは規定値になり警告をログに書く()
		{
			string stgConfig = Path.Combine( Folder.stgユーザ個別フォルダ, "Config.xml" );
			new Config() { PoorRange = 200 }.t保存する( stgConfig );
			string stg内容 = File.ReadAllText( stgConfig );
			// Cuts the file 20 characters after the start of "<PoorRange>", leaving the XML
			// unterminated.
			File.WriteAllText( stgConfig, stg内容.Substring( 0, stg内容.IndexOf( "<PoorRange>" ) + 20 ) );
			var log = new StringWriter();
			var listener = new TextWriterTraceListener( log );
			// The warning goes out through Trace, so a listener on a StringWriter captures it; the
			// finally block removes the listener so later tests do not write to it.
			Trace.Listeners.Add( listener );
			try
			{
				Assert.Equal( new Config().PoorRange, Config.t読み込む( stgConfig ).PoorRange );
			}
			finally
			{
				Trace.Listeners.Remove( listener );
			}
			// The logged path shows the $(User) macro, not the absolute folder.
			Assert.Contains( "ファイルの読み込みに失敗しました。規定値を使用します。[$(User)" + Path.DirectorySeparatorChar + "Config.xml]", log.ToString() );
		}

		public class C辞書を持つクラス
		{
			public CSerializableDictionary<Eチップ, int> dic = new CSerializableDictionary<Eチップ, int>();
			public CSerializableDictionary<string, string> dic空 = new CSerializableDictionary<string, string>();
			/// <summary>
			/// A field after the dictionaries shows that reading them does not swallow the elements
			/// that follow.
			/// </summary>
			public int n後続 = 0;
		}

		[Fact]
		public void CSerializableDictionaryは読み戻せ空要素も読める()
		{
			var obj = new C辞書を持つクラス() { n後続 = 7 };
			obj.dic.Add( Eチップ.Snare, 1 );
			obj.dic.Add( Eチップ.Bass, 2 );
			string stgファイル = Path.Combine( this.stg作業, "dic.xml" );

			Utils.tXMLファイルを保存する( stgファイル, obj );
			// An empty dictionary is written as a self-closing element, and it must still read
			// back as empty.
			Assert.Contains( "<dic空 />", File.ReadAllText( stgファイル ) );
			Utils.tXMLファイルを読み込む( stgファイル, out C辞書を持つクラス 読み戻し );

			Assert.Equal( obj.dic, 読み戻し.dic );
			Assert.Empty( 読み戻し.dic空 );
			Assert.Equal( 7, 読み戻し.n後続 );
		}

		private readonly string stg作業 = Path.Combine( Path.GetTempPath(), "sst-" + Guid.NewGuid().ToString( "N" ) );
		private readonly string[] stg元のフォルダ = { Folder.stgシステムフォルダ, Folder.stgユーザ個別フォルダ };

		private string tファイルを書く( string stg相対パス, string stg内容 )
		{
			string stgパス = Path.Combine( this.stg作業, stg相対パス );
			Directory.CreateDirectory( Path.GetDirectoryName( stgパス ) );
			File.WriteAllText( stgパス, stg内容 );
			return stgパス;
		}

		// 1 秒の無音 (8000 Hz, 16 bit, mono) 。
		private string tWAVを書く( string stgファイル名 )
		{
			string stgパス = Path.Combine( this.stg作業, stgファイル名 );
			using( var bw = new BinaryWriter( File.Create( stgパス ) ) )
			{
				bw.Write( "RIFF".ToCharArray() ); bw.Write( 36 + 16000 ); bw.Write( "WAVEfmt ".ToCharArray() );
				// The fmt fields in order are: chunk size 16; format tag and channel count, packed
				// as two 16-bit ones; 8000 samples per second; 16000 bytes per second; and block
				// align 2 with 16 bits, packed the same way. CSoundChannel divides the 16000-byte
				// data chunk by 16000 bytes per second, which gives 1000 ms.
				foreach( int n in new[] { 16, 0x10001, 8000, 16000, 0x100002 } ) bw.Write( n );
				bw.Write( "data".ToCharArray() ); bw.Write( 16000 ); bw.Write( new byte[ 16000 ] );
			}
			return stgパス;
		}
	}
}
