/*
 * Runs the play stage the way the program does, on a score with two Snare chips and a copied demo
 * video as the song file. The sound timer is paused, so each test sets the time itself and calls
 * On進行. The tests check the window for each judgment, auto play, misses once a chip passes the
 * POOR range, key hits and the pad drawn for them, songs that cannot be loaded, and when the stage
 * reports it is done. The constructor replaces the global Config, timer, song and stage and reuses
 * any existing Direct3D and sound device; Dispose releases the stage and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using FDK;
using StrokeStyleT;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 演奏ステージ。一時フォルダの曲リスト・スコア・曲ファイルを、プログラムと同じ手順で読み込んで演奏する。
	/// </summary>
	[Collection( "Global" )]
	public class PlayTests : IDisposable
	{
		public PlayTests()
		{
			Directory.CreateDirectory( this.stg作業 );
			Folder.stgユーザ個別フォルダ = this.stg作業;
			// A score folder without a song file loads as null (as GameDataTests shows), so the
			// demo video is copied in.
			File.Copy( Path.Combine( Path.GetDirectoryName( typeof( PlayTests ).Assembly.Location ), "data", "Songs", "Demo", "demo.mp4" ), Path.Combine( this.stg作業, "song.mp4" ) );
			// At 120 BPM a beat is 500 ms and a bar 2000 ms, so the chips in bar 1 fall at 2000
			// and 2500 ms.
			File.WriteAllText( Path.Combine( this.stg作業, "score.txt" ), "BPM 120\n1 0/4 Snare\n1 1/4 Snare\n" );
			this.t曲リストを書く( "score.txt" );

			Global.User.Config = new Config() { SongListFiles = new[] { Path.Combine( this.stg作業, "SongList.xml" ) }, HitSound = false };
			Global.App.Direct3D = Global.App.Direct3D ?? new CDirect3D( Theme.szウィンドウ );
			Global.SoundDevice = Global.SoundDevice ?? new CSoundDevice();
			Global.SoundTimer = new CTimer( CTimer.E種別.MultiMedia );
			Global.SoundTimer.t一時停止();		// 時刻はテストが設定する。
			Global.Song = new Song();
			Global.Stage.演奏 = this.stage = new CStage演奏();
			Global.Input.Input管理.tポーリング();
			Global.Input.Input管理.tポーリング();
		}
		public void Dispose()
		{
			this.stage.Onリソースの解放();
			this.stage.On非活性化();
			Global.User.Config = new Config();
			Directory.Delete( this.stg作業, true );
		}

		[Fact]
		public void 判定はPERFECTからPOORまでの範囲で決まりその外はMISS()
		{
			this.t演奏を開始する();
			Cチップ chip = this.chipスネア[ 0 ];
			// Moving the first chip to 1000 ms and the second far off to 5000 ms leaves only the
			// first within reach of every press tried.
			chip.n描画時刻ms = 1000;
			this.chipスネア[ 1 ].n描画時刻ms = 5000;

			// The pairs mark the edges of the windows: 34 ms either side is still PERFECT and 35
			// ms is GREAT, 117 ms early is still POOR, and 118 ms late is MISS, which returns no
			// chip.
			foreach( var 例 in new[] { Tuple.Create( 0, E判定.PERFECT ), Tuple.Create( -34, E判定.PERFECT ), Tuple.Create( 35, E判定.GREAT ), Tuple.Create( -67, E判定.GREAT ),
				Tuple.Create( 84, E判定.GOOD ), Tuple.Create( -117, E判定.POOR ), Tuple.Create( 118, E判定.MISS ), Tuple.Create( -300, E判定.MISS ) } )
			{
				E判定 e判定;
				int y;
				Cチップ hit = this.stage.Act演奏チップ.t指定されたパッドラインと時刻でヒットしたチップを返す( Global.Song.r現在演奏中の曲のスコア, E演奏レーン.Snare, 1000 + 例.Item1, out e判定, out y );
				Assert.Equal( 例.Item2, e判定 );
				Assert.Equal( ( 例.Item2 == E判定.MISS ) ? null : chip, hit );
			}
		}

		[Fact]
		public void 自動演奏はチップの時刻にヒットしAUTOを数える()
		{
			this.t演奏を開始する();

			// One millisecond before the first chip, nothing has been hit yet.
			this.t指定時刻まで進行する( 1999 );
			Assert.All( this.chipスネア, ( chip ) => Assert.True( chip.b未ヒット ) );

			this.t指定時刻まで進行する( 2000 );
			this.t指定時刻まで進行する( 2500 );
			Assert.All( this.chipスネア, ( chip ) => Assert.True( chip.bヒット済 && !chip.b可視 && chip.b発声済 ) );
			// In auto play each chip is hit at its own time and counted as AUTO, and the combo
			// reaches 2.
			Assert.Equal( 2, this.stage.dicヒットした回数[ E判定.AUTO ] );
			Assert.Equal( 2, this.stage.Act演奏チップ.n現在のコンボ数を返す() );
		}

		[Fact]
		public void POORを過ぎた未ヒットのチップはMISSになりコンボが切れる()
		{
			Global.User.Config.AutoPlaySnare = false;
			this.t演奏を開始する();
			// Starting the combo above zero makes its reset to 0 visible.
			this.stage.Act演奏チップ.Act演奏コンボ.nCOMBO値 = 5;

			// One millisecond past the POOR range, the unhit chip is marked as hit and the combo
			// breaks.
			this.t指定時刻まで進行する( 2000 + Global.User.Config.PoorRange + 1 );
			Assert.True( this.chipスネア[ 0 ].bヒット済 );
			Assert.Equal( 0, this.stage.Act演奏チップ.n現在のコンボ数を返す() );
		}

		[Fact]
		public void キーでヒットしたチップは判定されPOORではコンボが切れる()
		{
			Global.User.Config.AutoPlaySnare = false;
			this.t演奏を開始する();
			Key keyスネア = C入力割当ウィンドウ.t入力割当を読み込む()[ E演奏レーン.Snare ];

			// 1 つめのキーは 10 ms 前の 1 つめのチップ (2000 ms) に PERFECT 、次のキーは 100 ms 先の 2 つめ (2500 ms) に POOR で当たる。
			foreach( var 例 in new[] { Tuple.Create( 0, E判定.PERFECT, 1, 2010 ), Tuple.Create( 1, E判定.POOR, 0, 2400 ) } )
			{
				// The key press is noted and polled before time moves on, so the On進行 that follows
				// sees it.
				Global.Input.Input管理.Keyboard.tキー押下を通知する( keyスネア );
				Global.Input.Input管理.tポーリング();
				this.t指定時刻まで進行する( 例.Item4 );

				Cチップ chip = this.chipスネア[ 例.Item1 ];
				Assert.True( chip.bヒット済 && !chip.b可視 && chip.b発声済 );
				Assert.Equal( 1, this.stage.dicヒットした回数[ 例.Item2 ] );
				Assert.Equal( 例.Item3, this.stage.Act演奏チップ.n現在のコンボ数を返す() );
			}

			// 描画すると、ヒットしたスネアのパッドは他のパッドより明るい。
			Global.App.Direct3D.tクリアする();
			this.stage.On描画( Global.App.Direct3D.hDevice );
			var bmp = Global.App.Direct3D.bmpバックバッファ;
			Assert.True( bmp.GetPixel( 593, 620 ).GetBrightness() > bmp.GetPixel( 683, 620 ).GetBrightness() );
		}

		[Fact]
		public void 読み込めない曲やない曲では何も描かず動画にも触れず最初の進行で完了する()
		{
			// "Snar" is not a chip name, so this score cannot be read; the second pass names a
			// score file that does not exist.
			File.WriteAllText( Path.Combine( this.stg作業, "score.txt" ), "BPM 120\n1 0/4 Snar\n" );
			foreach( string stgスコア in new[] { "score.txt", "missing.txt" } )
			{
				this.t曲リストを書く( stgスコア );
				this.t演奏を開始する();
				Assert.Null( Global.Song.r現在演奏中の曲のスコア );
				Assert.Null( Global.Song.r現在演奏中のスコアの背景動画 );
				Assert.Equal( (int) E戻り値.完了, this.stage.On進行() );

				Global.App.Direct3D.tクリアする();
				this.stage.On描画( Global.App.Direct3D.hDevice );
				Assert.Equal( Color.Black.ToArgb(), Global.App.Direct3D.bmpバックバッファ.GetPixel( 593, 620 ).ToArgb() );
				// Releasing and deactivating here lets the next pass activate the stage again.
				this.stage.Onリソースの解放();
				this.stage.On非活性化();
			}
		}

		[Fact]
		public void 時刻0はリソース作成後の最初のフレームで先頭の背景動画チップがBGMを鳴らす()
		{
			File.WriteAllText( Path.Combine( this.stg作業, "score.txt" ), "BPM 120\n0 0/4 背景動画\n1 0/4 Snare\n" );
			this.t演奏を開始する();

			this.stage.On進行();
			// The timer stays at 0; the first On進行 after the resources are made starts the BGM
			// from the video chip at time 0.
			Assert.Equal( 0, Global.SoundTimer.n現在時刻ms );
			Assert.True( Global.Song.r現在演奏中のスコアのBGM.b再生中 );
		}

		[Fact]
		public void BGMのない曲は最後のチップがPOORを過ぎたら終わる()
		{
			this.t演奏を開始する();
			long n最後のチップms = Global.Song.r現在演奏中の曲のスコア.listチップ.Last().n描画時刻ms + Global.User.Config.PoorRange;

			// At exactly the last chip time plus PoorRange the stage still continues; one
			// millisecond later it is done.
			Assert.Equal( (int) E戻り値.継続, this.t指定時刻まで進行する( n最後のチップms ) );
			Assert.Equal( (int) E戻り値.完了, this.t指定時刻まで進行する( n最後のチップms + 1 ) );
		}

		private readonly string stg作業 = Path.Combine( Path.GetTempPath(), "sst-play-" + Guid.NewGuid().ToString( "N" ) );
		private CStage演奏 stage;
		/// <summary>
		/// Queries the current score on each access, so it reflects the chips now loaded.
		/// </summary>
		private Cチップ[] chipスネア => Global.Song.r現在演奏中の曲のスコア.listチップ.Where( ( c ) => c.eチップ == Eチップ.Snare ).ToArray();

		private void t曲リストを書く( string stgスコア )
		{
			File.WriteAllText( Path.Combine( this.stg作業, "SongList.xml" ), "<SongList><Songs><SongNode><Title>t</Title><ScoreFile>" + stgスコア + "</ScoreFile></SongNode></Songs></SongList>" );
		}

		/// <summary>
		/// プログラムと同じ順に活性化する。スネアのチップは 2000 ms と 2500 ms 。
		/// </summary>
		private void t演奏を開始する()
		{
			this.stage.On活性化();
			this.stage.Onリソースの作成();
			this.stage.Onリソースの作成( Global.App.Direct3D.hDevice );
		}

		private int t指定時刻まで進行する( long n時刻ms )
		{
			// The paused timer is set directly, so each call plays one frame at exactly that time.
			Global.SoundTimer.n現在時刻ms = n時刻ms;
			return this.stage.On進行();
		}
	}
}
