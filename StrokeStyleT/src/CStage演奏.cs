/*
 * Runs the drum-playing stage. On activation it zeroes the hit counts, builds the lane-to-chip
 * map, loads the key assignments and picks the first song's score. Each frame, On進行 updates the
 * sound timer, advances the chip actions and checks the keys of lanes that are not auto-played.
 * For each hit it finds the matching chip, records the judgement, updates the combo and marks the
 * chip. The stage ends when the BGM has stopped and the last chip is past PoorRange, or when
 * Escape is pressed. Every method reads the current score through Global.Song, and a null score
 * makes the stage end at once.
 */
using System;
using System.Collections.Generic;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// Its child chip action is created once in the constructor and reused on every activation.
	/// </summary>
	internal class CStage演奏 : CActivity
	{
		// プロパティ

		public bool b演奏終了済み;
		/// <summary>
		/// Reads Global.Song on each access, so it follows whatever song is loaded.
		/// </summary>
		public int n描画開始チップ番号
		{
			get { return Global.Song.n描画開始チップ番号; }
		}
		public int n曲固有遅延差分の演奏中の変動量ms = 0;
		public Dictionary<E演奏レーン, List<Eチップ>> dic演奏レーンtoチップ;
		public Dictionary<E判定, int> dicヒットした回数;
		public CAct演奏チップ Act演奏チップ;


		// メソッド

		public CStage演奏()
		{
			this.list子Activities.Add( this.Act演奏チップ = new CAct演奏チップ() );
		}

		/// <summary>
		/// Searches the lists in dictionary order and returns the first lane whose list holds the
		/// chip's kind. Kinds in no list, such as bar lines, beat lines or BPM, give Unknown. The
		/// map is built in On活性化, so calling this before activation hits a null dictionary.
		/// </summary>
		public E演奏レーン tチップが属する演奏レーンを返す( Cチップ chip )
		{
			foreach ( var kvp in this.dic演奏レーンtoチップ )
			{
				if ( kvp.Value.Contains( chip.eチップ ) )
					return kvp.Key;
			}
			return E演奏レーン.Unknown;
		}

		public override void On活性化()
		{
			// A second activation returns early, so hit counts and lane maps from the running play
			// are kept.
			if ( base.b活性化してる )
				return;

			this.b演奏終了済み = false;

			this.dicヒットした回数 = new Dictionary<E判定, int>();
			// Every judgement, including MISS and AUTO, starts at 0, so the increment in On進行
			// never meets a missing key.
			foreach ( E判定 e判定 in Enum.GetValues( typeof( E判定 ) ) )
				this.dicヒットした回数[ e判定 ] = 0;

			// China, Ride, Splash は Config で指定された側のシンバルレーンに属する。
			this.dic演奏レーンtoチップ = new Dictionary<E演奏レーン, List<Eチップ>>() {
				{ E演奏レーン.LeftCymbal, new List<Eチップ>() { Eチップ.LeftCrash } },
				{ E演奏レーン.HiHat, new List<Eチップ>() { Eチップ.HiHat_Close, Eチップ.HiHat_HalfOpen, Eチップ.HiHat_Open } },
				{ E演奏レーン.FootPedal, new List<Eチップ>() { Eチップ.HiHat_Foot } },
				{ E演奏レーン.Snare, new List<Eチップ>() { Eチップ.Snare, Eチップ.Snare_OpenRim, Eチップ.Snare_ClosedRim, Eチップ.Snare_Ghost } },
				{ E演奏レーン.Tom1, new List<Eチップ>() { Eチップ.Tom1, Eチップ.Tom1_Rim } },
				{ E演奏レーン.Bass, new List<Eチップ>() { Eチップ.Bass } },
				{ E演奏レーン.Tom2, new List<Eチップ>() { Eチップ.Tom2, Eチップ.Tom2_Rim } },
				{ E演奏レーン.Tom3, new List<Eチップ>() { Eチップ.Tom3, Eチップ.Tom3_Rim } },
				{ E演奏レーン.RightCymbal, new List<Eチップ>() { Eチップ.RightCrash } },
			};
			// With the defaults (China and Ride right, Splash left), LeftCymbal holds LeftCrash
			// and Splash. RightCymbal then holds RightCrash, China, Ride and Ride_Cup.
			this.dic演奏レーンtoチップ[ ( Global.User.Config.ChinaLeft ) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal ].Add( Eチップ.China );
			this.dic演奏レーンtoチップ[ ( Global.User.Config.RideLeft ) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal ].AddRange( new[] { Eチップ.Ride, Eチップ.Ride_Cup } );
			this.dic演奏レーンtoチップ[ ( Global.User.Config.SplashLeft ) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal ].Add( Eチップ.Splash );

			// Reloaded on each activation, so keys saved in the key window apply from the next
			// play.
			this.dic入力割当 = C入力割当ウィンドウ.t入力割当を読み込む();

			// 最初の曲を演奏する。曲がない、またはスコアを読み込めなかったときは、スコアは null 。
			Global.Song.t曲リストをクリアしConfigに記されているSongListをすべて読み込んでマージする();
			// Only the first song in the merged list is played. An empty list leaves both the song
			// and its score null.
			Global.Song.r現在演奏中の曲 = ( Global.Song.list曲リスト.Count > 0 ) ? Global.Song.list曲リスト[ 0 ] : null;
			Global.Song.r現在演奏中の曲のスコア = ( Global.Song.r現在演奏中の曲 != null ) ? Global.Song.tスコアを読み込む( Global.Song.r現在演奏中の曲.ScoreFile ) : null;

			base.On活性化();
		}
		/// <summary>
		/// The background video session is built only when a score was loaded. Onリソースの解放 disposes
		/// it under the same condition.
		/// </summary>
		public override void Onリソースの作成()
		{
			if ( base.b活性化してない )
				return;

			if ( !this.bスコアがない )
			{
				Global.Song.r現在演奏中のスコアの背景動画 = new CMediaSession();
				Global.Song.r現在演奏中のスコアの背景動画.t構築する( Global.App.hWindow, Global.Song.str背景動画ファイルパス, false, false );
			}

			base.Onリソースの作成();
		}
		public override void Onリソースの作成( IntPtr hDevice )
		{
			if ( base.b活性化してない )
				return;

			base.Onリソースの作成( hDevice );

			// Chip time 0 is the first frame after the stage's resources are made.
			Global.SoundTimer.n現在時刻ms = 0;
		}
		/// <summary>
		/// The check is the same as when the video was built, so the session is never disposed when
		/// it was never made.
		/// </summary>
		public override void Onリソースの解放()
		{
			if ( base.b活性化してない )
				return;

			// Esc で途中終了した場合も、BGM と動画はここで止まる。
			if ( !this.bスコアがない )
			{
				if ( Global.Song.r現在演奏中のスコアのBGM.b再生中 ) Global.Song.r現在演奏中のスコアのBGM.t停止する();
				if ( Global.Song.r現在演奏中のスコアの背景動画.b再生中 ) Global.Song.r現在演奏中のスコアの背景動画.t停止する();
				// The ref overload also sets the Global.Song field to null, so a later release
				// does not dispose it twice.
				Global.tDisposeする<CMediaSession>( ref Global.Song.r現在演奏中のスコアの背景動画 );
			}

			base.Onリソースの解放();
		}


		// 進行

		public override int On進行()
		{
			// Calling this on an inactive stage is a programming error and throws.
			if ( base.b活性化してない )
				throw new Exception( "活性化していません。" );

			// A song that could not be loaded is not played; its error is already in the log.
			if ( this.bスコアがない )
			{
				// With no score, the first frame returns 完了 and the main loop moves straight to
				// the next stage.
				this.b演奏終了済み = true;
				return (int) E戻り値.完了;
			}

			// The timer must be updated first, so every judgement below uses this frame's time.
			Global.SoundTimer.t更新();

			// The chip actions advance before key input is read, all against the time just
			// updated.
			this.Act演奏チップ.背景動画用進行();
			this.Act演奏チップ.n小節線用進行();
			this.Act演奏チップ.n演奏用進行();

			#region [ キー入力 ]
			//-----------------
			Cスコア score = Global.Song.r現在演奏中の曲のスコア;
			// Each assigned lane is checked on its own, so keys for several lanes pressed in one
			// frame each make a hit.
			foreach ( var kvp in this.dic入力割当 )
			{
				// 自動演奏のレーンは、キーではヒットしない。
				if ( this.b自動演奏のレーンである( kvp.Key ) || !Global.Input.Input管理.Keyboard.bキーが押された( kvp.Value ) )
					continue;

				// The pad reacts to every press, even when no chip lies in range.
				this.Act演奏チップ.Act演奏パッド.tヒット( kvp.Key );

				E判定 e判定;
				int yチップ;
				Cチップ chip = this.Act演奏チップ.t指定されたパッドラインと時刻でヒットしたチップを返す( score, kvp.Key, Global.SoundTimer.n現在時刻ms, out e判定, out yチップ );
				// A press with no chip in range only lights the pad; no judgement is counted and
				// the combo is unchanged.
				if ( chip == null )
					continue;

				// The sound uses the chip's own kind and volume, 1 to 4.
				if ( Global.User.Config.HitSound )
					Global.VirtualDrums.tドラムサウンドを再生する( chip.eチップ, chip.n音量 );

				// A POOR is a hit on the chip, but it breaks the combo as a miss does.
				if ( e判定 == E判定.POOR )
				{
					this.Act演奏チップ.Act演奏コンボ.nCOMBO値 = 0;
				}
				else
				{
					// PERFECT, GREAT and GOOD each fire the lane effect and add one to the combo.
					// The big fire happens only for chips that b発火する accepts.
					this.Act演奏チップ.Act演奏チップファイア.t発火( kvp.Key, 0 );
					if ( this.Act演奏チップ.Act演奏ビッグファイア.b発火する( chip ) )
						this.Act演奏チップ.Act演奏ビッグファイア.t発火();
					this.Act演奏チップ.Act演奏コンボ.nCOMBO値++;
				}
				this.Act演奏チップ.Act演奏判定文字列.t表示( kvp.Key, e判定 );
				this.dicヒットした回数[ e判定 ]++;

				// b未ヒット and b未発声 read as the inverse of these flags, so both now report false.
				chip.bヒット済 = true;
				chip.b可視 = false;
				chip.b発声済 = true;
			}
			//-----------------
			#endregion

			this.Act演奏チップ.Act演奏パッド.On進行();
			this.Act演奏チップ.Act演奏チップファイア.On進行();
			this.Act演奏チップ.Act演奏判定文字列.On進行();
			this.Act演奏チップ.Act演奏ビッグファイア.On進行();

			#region [ BGMが鳴っておらず、最後のチップも過ぎたら演奏終了 ]
			//-----------------
			// The last chip is passed once it is beyond PoorRange, so every drum chip has been hit
			// or judged MISS by then. A song without BGM ends there too.
			if ( !Global.Song.r現在演奏中のスコアのBGM.b再生中 &&
				Global.SoundTimer.n現在時刻ms > score.listチップ[ score.listチップ.Count - 1 ].n描画時刻ms + Global.User.Config.PoorRange )
			{
				this.b演奏終了済み = true;
				return (int) E戻り値.完了;
			}
			//-----------------
			#endregion

			#region [ Escキーが押下されたら演奏終了 ]
			//-----------------
			if ( Global.Input.Input管理.Keyboard.bキーが押された( FDK.Key.Escape ) )
			{
				this.b演奏終了済み = true;
				return (int) E戻り値.完了;
			}
			//-----------------
			#endregion

			return (int) E戻り値.継続;
		}
		/// <summary>
		/// The layers are drawn in this order each frame: background thumbnail, bar lines, pads,
		/// chips, chip fire, big fire, judgement text, then the combo.
		/// </summary>
		public override void On描画( IntPtr hDevice )
		{
			if ( base.b活性化してない )
				throw new Exception( "活性化していません。" );

			if ( this.bスコアがない )
				return;

			this.Act演奏チップ.t背景動画用の描画( hDevice, CAct演奏背景動画.E種別.サムネイル );
			this.Act演奏チップ.t小節線用描画( hDevice );
			this.Act演奏チップ.Act演奏パッド.On描画( hDevice );
			this.Act演奏チップ.t演奏用描画( hDevice );
			this.Act演奏チップ.Act演奏チップファイア.On描画( hDevice );
			this.Act演奏チップ.Act演奏ビッグファイア.On描画( hDevice );
			this.Act演奏チップ.Act演奏判定文字列.On描画( hDevice );
			this.Act演奏チップ.t現在のコンボを描画する( hDevice );
		}


		// その他

		#region [ private ]
		//-----------------
		private CSerializableDictionary<E演奏レーン, Key> dic入力割当;
		/// <summary>
		/// Every per-frame and resource method uses this to skip work for a song that could not be
		/// loaded.
		/// </summary>
		private bool bスコアがない => ( Global.Song.r現在演奏中の曲のスコア == null );

		/// <summary>
		/// Maps each lane to its auto-play setting. Unknown, or any other value outside the nine
		/// lanes, counts as played by hand.
		/// </summary>
		private bool b自動演奏のレーンである( E演奏レーン eレーン )
		{
			switch ( eレーン )
			{
				case E演奏レーン.LeftCymbal: return Global.User.Config.AutoPlayLeftCymbal;
				case E演奏レーン.HiHat: return Global.User.Config.AutoPlayHiHat;
				case E演奏レーン.FootPedal: return Global.User.Config.AutoPlayFootPedal;
				case E演奏レーン.Snare: return Global.User.Config.AutoPlaySnare;
				case E演奏レーン.Tom1: return Global.User.Config.AutoPlayTom1;
				case E演奏レーン.Bass: return Global.User.Config.AutoPlayBass;
				case E演奏レーン.Tom2: return Global.User.Config.AutoPlayTom2;
				case E演奏レーン.Tom3: return Global.User.Config.AutoPlayTom3;
				case E演奏レーン.RightCymbal: return Global.User.Config.AutoPlayRightCymbal;
			}
			return false;
		}
		//-----------------
		#endregion
	}
}
