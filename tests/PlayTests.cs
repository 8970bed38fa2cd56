using System;
using System.IO;
using System.Linq;
using System.Threading;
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
			File.Copy( Path.Combine( Path.GetDirectoryName( typeof( PlayTests ).Assembly.Location ), "data", "Songs", "Demo", "demo.mp4" ), Path.Combine( this.stg作業, "song.mp4" ) );
			File.WriteAllText( Path.Combine( this.stg作業, "score.txt" ), "BPM 120\n1 0/4 Snare\n1 1/4 Snare\n" );
			File.WriteAllText( Path.Combine( this.stg作業, "SongList.xml" ), "<SongList><Songs><SongNode><Title>t</Title><ScoreFile>score.txt</ScoreFile></SongNode></Songs></SongList>" );

			Global.User.Config = new Config() { SongListFiles = new[] { Path.Combine( this.stg作業, "SongList.xml" ) }, HitSound = false };
			Global.App.Direct3D = Global.App.Direct3D ?? new CDirect3D( Theme.szウィンドウ );
			Global.SoundDevice = Global.SoundDevice ?? new CSoundDevice();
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
			this.t演奏を開始する( 0 );
			Cチップ chip = this.chipスネア[ 0 ];
			chip.n描画時刻ms = 1000;
			this.chipスネア[ 1 ].n描画時刻ms = 5000;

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
			this.t演奏を開始する( 100 );

			this.stage.On進行();
			Assert.All( this.chipスネア, ( chip ) => Assert.True( chip.b未ヒット ) );

			Thread.Sleep( 120 );
			this.stage.On進行();
			Assert.All( this.chipスネア, ( chip ) => Assert.True( chip.bヒット済 && !chip.b可視 && chip.b発声済 ) );
			Assert.Equal( 2, this.stage.dicヒットした回数[ E判定.AUTO ] );
			Assert.Equal( 2, this.stage.Act演奏チップ.n現在のコンボ数を返す() );
		}

		[Fact]
		public void POORを過ぎた未ヒットのチップはMISSになりコンボが切れる()
		{
			Global.User.Config.AutoPlaySnare = false;
			this.t演奏を開始する( -200 );
			this.stage.Act演奏チップ.Act演奏コンボ.nCOMBO値 = 5;

			this.stage.On進行();
			Assert.True( this.chipスネア[ 0 ].bヒット済 );
			Assert.Equal( 0, this.stage.Act演奏チップ.n現在のコンボ数を返す() );
		}

		[Fact]
		public void キーでヒットしたチップは判定されPOORではコンボが切れる()
		{
			Global.User.Config.AutoPlaySnare = false;
			this.t演奏を開始する( 10 );
			this.chipスネア[ 1 ].n描画時刻ms += 90;
			Key keyスネア = C入力割当ウィンドウ.t入力割当を読み込む()[ E演奏レーン.Snare ];

			// 1 つめのキーは 10 ms 先の 1 つめのチップに PERFECT 、次のキーは 100 ms 先の 2 つめに POOR で当たる。
			foreach( var 例 in new[] { Tuple.Create( 0, E判定.PERFECT, 1 ), Tuple.Create( 1, E判定.POOR, 0 ) } )
			{
				Global.Input.Input管理.Keyboard.tキー押下を通知する( keyスネア );
				Global.Input.Input管理.tポーリング();
				this.stage.On進行();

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

		private readonly string stg作業 = Path.Combine( Path.GetTempPath(), "sst-play-" + Guid.NewGuid().ToString( "N" ) );
		private CStage演奏 stage;
		private Cチップ[] chipスネア;

		/// <summary>
		/// プログラムと同じ順に活性化し、スネアのチップを今から n後ms の時刻に置き直す。
		/// </summary>
		private void t演奏を開始する( int n後ms )
		{
			this.stage.On活性化();
			this.stage.Onリソースの作成();
			this.stage.Onリソースの作成( Global.App.Direct3D.hDevice );
			this.stage.On進行();		// 初回の JIT の分だけ時刻がずれないように、先に一度進めておく。

			Global.SoundTimer.t更新();
			this.chipスネア = Global.Song.r現在演奏中の曲のスコア.listチップ.Where( ( c ) => c.eチップ == Eチップ.Snare ).ToArray();
			foreach( Cチップ chip in this.chipスネア )
				chip.n描画時刻ms = chip.n発声時刻ms = Global.SoundTimer.n現在時刻ms + n後ms;
		}
	}
}
