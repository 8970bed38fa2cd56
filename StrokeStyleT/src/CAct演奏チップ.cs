/*
 * Advances and draws the falling note chips of the playing screen, and owns the child activities
 * that react to them: pads, hit effects, judgment text, combo and background video. The
 * parameterless On進行 and On描画 overrides throw, so callers use the paired methods here instead,
 * such as n演奏用進行 with t演奏用描画 and 背景動画用進行 with t背景動画用の描画. The timed scans start at the play stage's
 * n描画開始チップ番号. Each turns a chip's elapsed time into a signed pixel offset from the hit bar, and
 * stops once a chip lies more than 20 px above the top of the window. Auto-played lanes are hit
 * here, and misses are recorded when a chip passes PoorRange. Player input is matched against
 * chips through t指定されたパッドラインと時刻でヒットしたチップを返す.
 */
using System;
using System.Linq;
using System.Drawing;
using FDK;

namespace StrokeStyleT {
	internal class CAct演奏チップ : CActivity {
        public CAct演奏パッド Act演奏パッド;
        public CAct演奏チップファイア Act演奏チップファイア;
        public CAct演奏判定文字列 Act演奏判定文字列;
        public CAct演奏コンボ Act演奏コンボ;
        public CAct演奏ビッグファイア Act演奏ビッグファイア;
        public CAct演奏背景動画 Act演奏背景動画;
        /// <summary>
        /// Kept private because it only draws the bar numbers in t小節線用描画.
        /// </summary>
        private CAct英数字描画 Act英数字描画;
        /// <summary>
        /// Shared sprite sheet for every chip, bar line and beat line. Its scale is overwritten
        /// before each draw, so no draw may rely on the scale a previous one left behind.
        /// </summary>
        private CTexture txチップ;
        /// <summary>
        /// Runs from 0 to 48. Multiplied by 10, it selects the source row of the animated chip
        /// sprites. It is created on activation and disposed on deactivation.
        /// </summary>
        private CCounter ctチップアニメ;

        /// <summary>
        /// Cached first background-video chip of the current score. It is cleared on activation so
        /// that a new song is searched again.
        /// </summary>
        private Cチップ chip背景動画;

		public CAct演奏チップ()
        {
            base.list子Activities.Add(this.Act英数字描画 = new CAct英数字描画());
            base.list子Activities.Add(this.Act演奏パッド = new CAct演奏パッド());
            base.list子Activities.Add(this.Act演奏チップファイア = new CAct演奏チップファイア());
            base.list子Activities.Add(this.Act演奏判定文字列 = new CAct演奏判定文字列());
            base.list子Activities.Add(this.Act演奏コンボ = new CAct演奏コンボ());
            base.list子Activities.Add(this.Act演奏ビッグファイア = new CAct演奏ビッグファイア());
            base.list子Activities.Add(this.Act演奏背景動画 = new CAct演奏背景動画());
        }
        public override void On活性化() {
            if (base.b活性化してる)
                return;
            // Counter from 0 to 48. n演奏用進行 advances it each call and tチップを描画する reads it to pick
            // sprite rows.
            this.ctチップアニメ = new CCounter(0, 48, 10);

            // Forces 背景動画用進行 to search the score again instead of reusing a chip from an earlier
            // song.
            this.chip背景動画 = null;

            base.On活性化();
        }
        public override void On非活性化() {
            if (base.b活性化してない)
                return;
            Global.tDisposeする<CCounter>(ref this.ctチップアニメ);
            base.On非活性化();
        }
        public override void Onリソースの作成(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
            // Loaded from the active theme. The chip and line drawing methods return early while
            // it is null.
            this.txチップ = new CTexture(hDevice, Folder.stgテーマファイル("ScreenPlay chips.png"));
            base.Onリソースの作成(hDevice);
        }
        public override void Onリソースの解放() {
            if (base.b活性化してない)
                return;
            Global.tDisposeする<CTexture>(ref this.txチップ);
            base.Onリソースの解放();
        }
        /// <summary>
        /// Both parameterless overrides throw, so callers must pick the progress and draw methods
        /// for a specific layer (background video, bar lines, chips, combo).
        /// </summary>
        public override int On進行() { throw new InvalidOperationException( "別の引数付きオーバーライドメソッドを使用すること。" ); }
        public override void On描画(IntPtr hDevice) { throw new InvalidOperationException( "別の引数付きオーバーライドメソッドを使用すること。" ); }
        /// <summary>
        /// Locates the background-video chip, starts the video and the BGM together once the chip's
        /// sound time is reached, and afterwards keeps advancing the video activity. Always returns
        /// 0.
        /// </summary>
        public int 背景動画用進行() {
            if (base.b活性化してない)
                return 0;
            if (Global.Stage.演奏 == null || Global.Stage.演奏.b演奏終了済み) 
				return 0;
            // The search runs only while no chip is cached. When the score has no background-video
            // chip it repeats on every call and the method returns 0.
            if (this.chip背景動画 == null) {
                foreach (Cチップ Chip in Global.Song.r現在演奏中の曲のスコア.listチップ) {
                    if (Chip.eチップ == Eチップ.背景動画) {
                        this.chip背景動画 = Chip;
                        break;
                    }
                }
            }
            if (this.chip背景動画 == null) 
				return 0;
            int nノーツ移動開始時刻ms;
            if (this.chip背景動画 != null) {
                // Despite its name this is the signed pixel offset for the time since the chip's
                // sound time: negative before it, zero on it and positive after it.
                nノーツ移動開始時刻ms = Global.Song.r現在演奏中の曲のスコア.n指定された時間msに対応する符号付きピクセル数を返す(Global.SoundTimer.n現在時刻ms - this.chip背景動画.n発声時刻ms);
                // Screen Y of the chip is the hit bar Y plus the offset. For example, with a 720
                // px window, the hit bar 100 px above the bottom and an offset of -50, the chip is
                // at 570.
                int n判定ライン = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nノーツ移動開始時刻ms;
                // Playback starts only on a non-negative offset, that is once the sound time is
                // reached. It also requires the chip to be still unhit, so playback starts just
                // once.
                if (n判定ライン >= -20 && this.chip背景動画.b未ヒット == true && nノーツ移動開始時刻ms >= 0) {
                    // Video and BGM are started in the same step, so both begin from their start
                    // at the same timer position.
                    Global.Song.r現在演奏中のスコアの背景動画.t再生する(0);
                    Global.Song.r現在演奏中のスコアのBGM.t先頭から再生する();
                    // Marking the chip hit is what lets t背景動画用の描画 draw the video and the branch
                    // below advance it.
                    this.chip背景動画.bヒット済 = true;
                    this.chip背景動画.b可視 = false;
                }
            }
            if (this.chip背景動画 != null && this.chip背景動画.bヒット済 == true) {
                this.Act演奏背景動画.On進行();
            }
			return 0;
        }
        /// <summary>
        /// Draws the background video layer of the given kind. For the thumbnail kind its frame is
        /// drawn even before the video has started.
        /// </summary>
        public void t背景動画用の描画(IntPtr hDevice, CAct演奏背景動画.E種別 e種別) {
            if (base.b活性化してない)
                return;
            if (Global.Stage.演奏 == null || Global.Stage.演奏.b演奏終了済み) 
				return;
            if (e種別 == CAct演奏背景動画.E種別.サムネイル) {
                this.Act演奏背景動画.On描画(hDevice, CAct演奏背景動画.E種別.サムネイル枠);
            }
            // b未ヒット false means 背景動画用進行 has already started playback.
            if (this.chip背景動画 != null && this.chip背景動画.b未ヒット == false) {
                this.Act演奏背景動画.On描画(hDevice, e種別);
            }
        }
        public int n現在のコンボ数を返す() {
            if (base.b活性化してない)
                return 0;
            // The combo count is whatever the combo activity's On進行 returns, so calling this also
            // advances that activity.
            return this.Act演奏コンボ.On進行();
        }
        public void t現在のコンボを描画する(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
            this.Act演奏コンボ.On描画(hDevice);
        }
        public int n小節線用進行() {
            return 0;
        }
        /// <summary>
        /// Draws bar and beat lines, plus the bar number beside each bar line, at their positions
        /// for the current sound timer.
        /// </summary>
        public void t小節線用描画(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
            // Nothing is drawn without the texture or without chips, and nothing is drawn once the
            // performance has ended.
            if (this.txチップ == null || Global.Song.r現在演奏中の曲のスコア == null || Global.Song.r現在演奏中の曲のスコア.listチップ == null || Global.Song.r現在演奏中の曲のスコア.listチップ.Count == 0 || Global.Stage.演奏.b演奏終了済み)
                return;
            Cスコア score = Global.Song.r現在演奏中の曲のスコア;
            // Starts at the play stage's first drawable chip index, so chips before it are not
            // revisited.
            for (int i = Global.Stage.演奏.n描画開始チップ番号; i < score.listチップ.Count; i++) {
                Cチップ chip = score.listチップ[i];
                if (chip.eチップ == Eチップ.小節線 || chip.eチップ == Eチップ.拍線) {
                    // Elapsed time uses the draw time shifted by the song's delay adjustment made
                    // during play, so lines move with the visible chips rather than with sound
                    // times.
                    long n経過時間ms = Global.SoundTimer.n現在時刻ms - (chip.n描画時刻ms + Global.Stage.演奏.n曲固有遅延差分の演奏中の変動量ms);
                    int nノーツ移動開始時刻ms = score.n指定された時間msに対応する符号付きピクセル数を返す(n経過時間ms);
                    int n判定ライン = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nノーツ移動開始時刻ms;
                    // The first bar or beat line more than 20 px above the window ends the whole
                    // method, so lines after it in the list are not drawn this frame. Other chip
                    // kinds never stop this scan.
                    if (n判定ライン < -20) {
                        return;
                    }
                    if (chip.b可視) {
                        // Volume 4 is passed, although the bar and beat line cases in tチップを描画する
                        // draw unscaled and ignore it.
                        this.tチップを描画する(hDevice, chip.eチップ, n判定ライン, 4);
                    }
                    if (chip.eチップ == Eチップ.小節線) {
                        // The number sits 4 px right of the end of the bar line, which is drawn
                        // 364 px wide from the left cymbal's X, and 40 px above the line.
                        int nXPos = Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X + 364 + 4;
                        this.Act英数字描画.t表示(hDevice, nXPos, n判定ライン - 40, CAct英数字描画.E種別.白, chip.n小節番号.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Per-frame update of playable chips. It advances the sprite animation, records misses for
        /// chips that passed PoorRange, and plays and hits chips on auto-played lanes. Always
        /// returns 0.
        /// </summary>
        public int n演奏用進行() {
            if (base.b活性化してない)
                return 0;
            if (Global.Song.r現在演奏中の曲のスコア == null || Global.Song.r現在演奏中の曲のスコア.listチップ == null || Global.Song.r現在演奏中の曲のスコア.listチップ.Count == 0  || Global.Stage.演奏.b演奏終了済み)
                return 0;
            Cスコア score = Global.Song.r現在演奏中の曲のスコア;
            // Advanced once per call in loop mode; its value picks the sprite row used by
            // tチップを描画する.
            this.ctチップアニメ.t進行Loop();

            for (int i = Global.Stage.演奏.n描画開始チップ番号; i < score.listチップ.Count; i++) {
                Cチップ chip = score.listチップ[i];
                // Only playable chip kinds are processed. BPM, bar, beat, video, memo and unknown
                // chips are passed over but do not stop the scan.
                if (chip.eチップ != Eチップ.BPM && chip.eチップ != Eチップ.小節線 && chip.eチップ != Eチップ.拍線 && chip.eチップ != Eチップ.背景動画 && chip.eチップ != Eチップ.小節メモ && chip.eチップ != Eチップ.Unknown) {
                    // Visual elapsed time, taken from the draw time, drives position, miss timing
                    // and auto-hit timing.
                    long n見た目上の経過時間ms = Global.SoundTimer.n現在時刻ms - (chip.n描画時刻ms + Global.Stage.演奏.n曲固有遅延差分の演奏中の変動量ms);
                    // Actual elapsed time, taken from the sound time, only gates the auto-play
                    // sound. Sound and visual hit therefore happen apart when a chip's draw and
                    // sound times differ.
                    long n実際の経過時間ms = Global.SoundTimer.n現在時刻ms - (chip.n発声時刻ms + Global.Stage.演奏.n曲固有遅延差分の演奏中の変動量ms);
                    #region [ POOR判定 ]
                    // A drum chip still unhit after the visual elapsed time exceeds PoorRange
                    // counts as missed. For example, with PoorRange 150 a chip still unhit 151 ms
                    // after its draw time is missed. bドラムチップである excludes ghost snares, so they are
                    // never missed here.
                    if (this.bドラムチップである(chip) && chip.b未ヒット == true && n見た目上の経過時間ms > Global.User.Config.PoorRange) {
                        // HiHat_Foot chips are retired silently, with no MISS text and no combo
                        // reset.
                        if (chip.eチップ != Eチップ.Snare_Ghost && chip.eチップ != Eチップ.HiHat_Foot) {
                            E演奏レーン eパッド = Global.Stage.演奏.tチップが属する演奏レーンを返す(chip);
                            this.Act演奏判定文字列.t表示(eパッド, E判定.MISS);
                            this.Act演奏コンボ.nCOMBO値 = 0;
                        }
                        // Marking it hit also removes it from input matching, which skips hit
                        // chips.
                        chip.bヒット済 = true; //POOR扱いは、消えた時点。
                    }
                    #endregion
                    // Pixel form of the sound-time offset; it is only used to gate the auto-play
                    // sound below.
                    int nノーツ移動開始時刻ms = score.n指定された時間msに対応する符号付きピクセル数を返す(n実際の経過時間ms);
                    // Pixel form of the visual offset; it sets the chip's Y and so decides the
                    // cutoff below.
                    int n判定ラインの表示Y座標 = score.n指定された時間msに対応する符号付きピクセル数を返す(n見た目上の経過時間ms);
                    int n判定ライン = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + n判定ラインの表示Y座標;
                    // Chips more than 20 px above the window end the scan, so later chips get no
                    // miss or auto-play handling until they come into range.
                    if (n判定ライン < -20) {
                        break;
                    }
                    #region [ AutoPlay ]
                    // The auto-play sound fires as soon as the sound time is reached on a chip not
                    // yet sounded; b発声済 is set below once it has played.
                    if (chip.b未発声 == true && nノーツ移動開始時刻ms >= 0) {
                        // Every lane is checked. The chip is handled for each lane that has
                        // auto-play enabled and whose set in dic演奏レーンtoチップ contains the chip kind.
                        foreach (E演奏レーン eRack in Enum.GetValues(typeof(E演奏レーン))) {
                            if (((Global.User.Config.AutoPlayLeftCymbal && (eRack == E演奏レーン.LeftCymbal))
                                       || (Global.User.Config.AutoPlayFootPedal && eRack == E演奏レーン.FootPedal)
                                       || (Global.User.Config.AutoPlayHiHat && (eRack == E演奏レーン.HiHat))
                                       || (Global.User.Config.AutoPlaySnare && (eRack == E演奏レーン.Snare))
                                       || (Global.User.Config.AutoPlayTom1 && (eRack == E演奏レーン.Tom1))
                                       || (Global.User.Config.AutoPlayBass && (eRack == E演奏レーン.Bass))
                                       || (Global.User.Config.AutoPlayTom2 && (eRack == E演奏レーン.Tom2))
                                       || (Global.User.Config.AutoPlayTom3 && (eRack == E演奏レーン.Tom3))
                                       || (Global.User.Config.AutoPlayRightCymbal && (eRack == E演奏レーン.RightCymbal))
                                       )) {
                                if (Global.Stage.演奏.dic演奏レーンtoチップ[eRack].Contains(chip.eチップ)) {
                                    // With HitSound off the chip is still marked as sounded, only
                                    // without audio.
                                    if (Global.User.Config.HitSound) {
                                        Global.VirtualDrums.tドラムサウンドを再生する(chip.eチップ, chip.n音量);
                                    }
                                    chip.b発声済 = true;
                                }
                            }
                        }
                    }
                    #endregion
                    // The auto hit happens at the visual time (elapsed of 0 ms or more),
                    // independently of the sound check above.
                    if (chip.b未ヒット == true && n見た目上の経過時間ms >= 0) {
                        foreach (E演奏レーン eRack in Enum.GetValues(typeof(E演奏レーン))) {
                            if (((Global.User.Config.AutoPlayLeftCymbal && (eRack == E演奏レーン.LeftCymbal))
                                    || (Global.User.Config.AutoPlayFootPedal && eRack == E演奏レーン.FootPedal)
                                    || (Global.User.Config.AutoPlayHiHat && (eRack == E演奏レーン.HiHat))
                                    || (Global.User.Config.AutoPlaySnare && (eRack == E演奏レーン.Snare))
                                    || (Global.User.Config.AutoPlayTom1 && (eRack == E演奏レーン.Tom1))
                                    || (Global.User.Config.AutoPlayBass && (eRack == E演奏レーン.Bass))
                                    || (Global.User.Config.AutoPlayTom2 && (eRack == E演奏レーン.Tom2))
                                    || (Global.User.Config.AutoPlayTom3 && (eRack == E演奏レーン.Tom3))
                                    || (Global.User.Config.AutoPlayRightCymbal && (eRack == E演奏レーン.RightCymbal))
                                    )) {
                                if (Global.Stage.演奏.dic演奏レーンtoチップ[eRack].Contains(chip.eチップ)) {
                                    // Ghost snare and foot hi-hat chips get no pad flash, fire,
                                    // judgment, count or combo, but they are still retired below.
                                    if (chip.eチップ != Eチップ.Snare_Ghost && chip.eチップ != Eチップ.HiHat_Foot) {
                                        this.Act演奏パッド.tヒット(eRack);
                                        this.Act演奏チップファイア.t発火(eRack, 0);
                                        if (this.Act演奏ビッグファイア.b発火する(chip)) {
                                            this.Act演奏ビッグファイア.t発火();
                                        }
                                        this.Act演奏判定文字列.t表示(eRack, E判定.AUTO);
                                        Global.Stage.演奏.dicヒットした回数[E判定.AUTO]++;
                                        // Auto hits only raise the combo when every lane is
                                        // automatic; in mixed play they leave the combo unchanged.
                                        if (Global.User.Config.b全オートである) {
                                            this.Act演奏コンボ.nCOMBO値++;
                                        }
                                    }
                                    // Marking the chip hit and invisible stops further auto
                                    // handling and stops it from being drawn.
                                    chip.bヒット済 = true;
                                    chip.b可視 = false;
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Draws each visible playable chip at its current Y. The chip's volume is passed along and
        /// scales the sprite's height.
        /// </summary>
        public void t演奏用描画(IntPtr hDevice) {
            if (base.b活性化してない)
                return;
            if (this.txチップ == null || Global.Song.r現在演奏中の曲のスコア == null || Global.Song.r現在演奏中の曲のスコア.listチップ == null || Global.Song.r現在演奏中の曲のスコア.listチップ.Count == 0 || Global.Stage.演奏.b演奏終了済み)
                return;

            Cスコア score = Global.Song.r現在演奏中の曲のスコア;

            for (int i = Global.Stage.演奏.n描画開始チップ番号; i < score.listチップ.Count; i++) {
                Cチップ chip = score.listチップ[i];
                if (chip.eチップ != Eチップ.BPM && chip.eチップ != Eチップ.小節線 && chip.eチップ != Eチップ.拍線 && chip.eチップ != Eチップ.背景動画 && chip.eチップ != Eチップ.小節メモ && chip.eチップ != Eチップ.Unknown) {
                    long n経過時間ms = Global.SoundTimer.n現在時刻ms - (chip.n描画時刻ms + Global.Stage.演奏.n曲固有遅延差分の演奏中の変動量ms);
                    int nノーツ移動開始時刻ms = score.n指定された時間msに対応する符号付きピクセル数を返す(n経過時間ms);
                    int n判定ライン = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nノーツ移動開始時刻ms;
                    // Same cutoff as the other scans: the first playable chip more than 20 px
                    // above the window ends drawing.
                    if (n判定ライン < -20) {
                        break;
                    }
                    if (chip.b可視 == true) {
                        this.tチップを描画する(hDevice, chip.eチップ, n判定ライン, chip.n音量);
                    }
                }
            }
        }
        /// <summary>
        /// Finds the chip on the given pad lane that input at n入力時刻ms hits, and returns it with its
        /// judgment and Y. Returns null with MISS and Y 0 when no chip qualifies.
        /// </summary>
        public Cチップ t指定されたパッドラインと時刻でヒットしたチップを返す(Cスコア score, E演奏レーン eパッド, long n入力時刻ms, out E判定 e判定, out int yチップ) {
            // The guard checks the current song's score, while the scan below reads the score
            // argument.
            if (Global.Song.r現在演奏中の曲のスコア == null || Global.Song.r現在演奏中の曲のスコア.listチップ == null || Global.Song.r現在演奏中の曲のスコア.listチップ.Count == 0 || Global.Stage.演奏.n描画開始チップ番号 < 0) {
                e判定 = E判定.MISS;
                yチップ = 0;
                return null;
            }
            // Chips are tried in list order from the first drawable index. The first one within
            // PoorRange wins, even if a later chip is closer in time.
            for (int i = Global.Stage.演奏.n描画開始チップ番号; i < score.listチップ.Count; i++) {
                Cチップ chip = score.listチップ[i];
                // Chips already hit, ghost snares and chip kinds outside the pad lane's set are
                // skipped.
                if (chip.bヒット済 == false && chip.eチップ != Eチップ.Snare_Ghost && (Global.Stage.演奏.dic演奏レーンtoチップ[eパッド].Contains(chip.eチップ))) {
                    //ジャストタイミングを求める。
                    long n譜面表示上のこのチップの経過時間ms = n入力時刻ms - (chip.n描画時刻ms + Global.Stage.演奏.n曲固有遅延差分の演奏中の変動量ms);
                    int nノーツ移動開始時刻ms = score.n指定された時間msに対応する符号付きピクセル数を返す(n譜面表示上のこのチップの経過時間ms);
                    int n判定ライン = Theme.szウィンドウ.Height - Theme.演奏.n画面下端からヒットバー中央までの距離px + nノーツ移動開始時刻ms;
                    // A chip above the window ends the search, so input never matches a chip that
                    // far ahead.
                    if (n判定ライン < -20) {
                        break;
                    }

                    // From here early and late input are judged alike; the signed Y computed above
                    // is kept as the returned position.
                    n譜面表示上のこのチップの経過時間ms = Math.Abs(n譜面表示上のこのチップの経過時間ms);
                    #region [ PERFECT, GREAT, GOODのいずれか ]
                    // Ranges are checked from narrowest to widest. For example, with PerfectRange
                    // 30, GreatRange 60 and GoodRange 90, input 45 ms early gives 45, which fails
                    // the first test and returns GREAT.
                    if (n譜面表示上のこのチップの経過時間ms <= Global.User.Config.PerfectRange) {
                        e判定 = E判定.PERFECT;
                        yチップ = n判定ライン;
                        return chip;
                    }
                    if (n譜面表示上のこのチップの経過時間ms <= Global.User.Config.GreatRange) {
                        e判定 = E判定.GREAT;
                        yチップ = n判定ライン;
                        return chip;
                    }
                    if (n譜面表示上のこのチップの経過時間ms <= Global.User.Config.GoodRange) {
                        e判定 = E判定.GOOD;
                        yチップ = n判定ライン;
                        return chip;
                    }
                    // Beyond PoorRange the chip is not matched and the loop moves on to the next
                    // candidate.
                    if (n譜面表示上のこのチップの経過時間ms <= Global.User.Config.PoorRange) {
                        e判定 = E判定.POOR;
                        yチップ = n判定ライン;
                        return chip;
                    }
                    #endregion
                }
            }
            // Reached when the list runs out without a chip inside PoorRange.
            e判定 = E判定.MISS;
            yチップ = 0;
            return null;
        }
        /// <summary>
        /// Maps a chip kind to its lane X, scales and source rectangle on the chip sheet, then
        /// draws through the coordinate overload. Bar and beat lines are drawn directly instead.
        /// </summary>
        private void tチップを描画する(IntPtr hDevice, Eチップ eチップ, int nチップのY座標, int nチップの音量) {
            // The counter (0 to 48) times 10 gives 0 to 480, which moves the source rectangle of
            // the animated sprites down the sheet frame by frame.
            int nHHのチップ画像ブレンド可算値 = this.ctチップアニメ.n現在の値 * 10;
            // Default vertical scale for most chips; bass uses 1.75, and the rim, foot and ghost
            // sprites use 1.
            float f変換サイズ = 1.25f;
            switch (eチップ) {
                #region [ Crash Left]
                case Eチップ.LeftCrash:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 285, 0, 110, 45 )
                        );
                    break;
                #endregion
                #region [ HiHat Close]
                case Eチップ.HiHat_Close:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.HiHat].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 57, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Hihat HalfOpen]
                // A half-open hi-hat is drawn as a narrower hi-hat chip plus a marker on the foot
                // pedal lane. The open hi-hat below follows the same pattern with a different
                // marker.
                case Eチップ.HiHat_HalfOpen:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.HiHat].X,
                                            nチップのY座標,
                                            0.8f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 57, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.FootPedal].X,
                                            nチップのY座標,
                                            1f,
                                            1f,
                                            nチップの音量,
                                            new Rectangle( 340, 315, 55, 45 )
                        );
                    break;
                #endregion
                #region [ HiHat Open ]
                case Eチップ.HiHat_Open:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.HiHat].X,
                                            nチップのY座標,
                                            0.8f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 57, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.FootPedal].X,
                                            nチップのY座標,
                                            1f,
                                            1f,
                                            nチップの音量,
                                            new Rectangle( 285, 315, 55, 45 )
                        );
                    break;
                #endregion
                #region [ HiHat Foot]
                case Eチップ.HiHat_Foot:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.FootPedal].X,
                                            nチップのY座標,
                                            1f,
                                            1f,
                                            nチップの音量,
                                            new Rectangle( 395, 315, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Snare ]
                case Eチップ.Snare:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Snare].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 102, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Snare ClosedRim ]
                case Eチップ.Snare_ClosedRim:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Snare].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 285, 270, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Snare OpenRim ]
                // Open rim draws the rim sprite first and then the snare head over it at the same
                // position.
                case Eチップ.Snare_OpenRim:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Snare].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 395, 270, 110, 45 )
                        );
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Snare].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 102, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Snare Ghost ]
                case Eチップ.Snare_Ghost:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Snare].X,
                                            nチップのY座標,
                                            1f,
                                            1f,
                                            nチップの音量,
                                            new Rectangle( 340, 270, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Bass ]
                case Eチップ.Bass:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Bass].X,
                                            nチップのY座標,
                                            1f,
                                            1.75f,
                                            nチップの音量,
                                            new Rectangle( 0, nHHのチップ画像ブレンド可算値, 60, 13 )
                        );
                    break;
                #endregion
                #region [ Tom1 ]
                case Eチップ.Tom1:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom1].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 147, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Tom1_Rim ]
                case Eチップ.Tom1_Rim:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom1].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 285, 270, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Tom2 ]
                case Eチップ.Tom2:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom2].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 192, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Tom2_Rim ]
                case Eチップ.Tom2_Rim:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom2].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 285, 270, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Tom3 ]
                case Eチップ.Tom3:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom3].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 237, nHHのチップ画像ブレンド可算値, 48, 13 )
                        );
                    break;
                #endregion
                #region [ Tom3_Rim ]
                case Eチップ.Tom3_Rim:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.Tom3].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 285, 270, 55, 45 )
                        );
                    break;
                #endregion
                #region [ Crash Right ]
                case Eチップ.RightCrash:
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.RightCymbal].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            new Rectangle( 395, 0, 110, 45 )
                        );
                    break;
                #endregion
                #region [ China ]
                case Eチップ.China:
                    // China, ride, ride cup and splash switch between the left and right cymbal
                    // lanes by user setting, with a separate sprite column for each side.
                    E演奏レーン eChina = (Global.User.Config.ChinaLeft) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal;
                    Rectangle ChinaImage = (Global.User.Config.ChinaLeft) ? new Rectangle( 285, 180, 110, 45) : new Rectangle( 395, 180, 110, 45 );
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[eChina].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            ChinaImage
                        );
                    break;
                #endregion
                #region [ Ride ]
                case Eチップ.Ride:
                    E演奏レーン eRide = (Global.User.Config.RideLeft) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal;
                    Rectangle RideImage = (Global.User.Config.RideLeft) ? new Rectangle( 285, 90, 110, 45 ) : new Rectangle( 395, 90, 110, 45 );
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[eRide].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            RideImage
                        );
                    break;
                #endregion
                #region [ Ride Cup ]
                case Eチップ.Ride_Cup:
                    E演奏レーン eRideCup = (Global.User.Config.RideLeft) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal;
                    Rectangle RideCupImage = (Global.User.Config.RideLeft) ? new Rectangle( 285, 135, 110, 45 ) : new Rectangle ( 395, 135, 110, 45);
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[eRideCup].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            RideCupImage
                        );
                    break;
                #endregion
                #region [ Splash ]
                case Eチップ.Splash:
                    E演奏レーン eSplash = (Global.User.Config.SplashLeft) ? E演奏レーン.LeftCymbal : E演奏レーン.RightCymbal;
                    Rectangle SplashImage = (Global.User.Config.SplashLeft) ? new Rectangle( 285, 45, 110, 45 ) : new Rectangle( 395, 45, 110, 45);
                    this.tチップを描画する(hDevice,
                                            Theme.演奏.dicパッドの中心スクリーン座標px[eSplash].X,
                                            nチップのY座標,
                                            1f,
                                            f変換サイズ,
                                            nチップの音量,
                                            SplashImage
                        );
                    break;
                #endregion
                #region [ 小節線 ]
                case Eチップ.小節線:
                    // The scale is reset because the texture keeps the scale left by the last chip
                    // draw.
                    this.txチップ.vc拡大縮小倍率 = new Vector3(1f, 1f, 1f);
                    // Lines start at the left cymbal's X rather than being centred, and are drawn
                    // one pixel up so the 2 px line straddles the Y.
                    this.txチップ.t2D描画(hDevice, new Point(Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X, nチップのY座標 - 1), new Rectangle( 0, 493, 364, 2 ) );
                    break;
                #endregion
                #region [ 拍線 ]
                case Eチップ.拍線:
                    this.txチップ.vc拡大縮小倍率 = new Vector3(1f, 1f, 1f);
                    this.txチップ.t2D描画(hDevice, new Point( Theme.演奏.dicパッドの中心スクリーン座標px[E演奏レーン.LeftCymbal].X, nチップのY座標 - 1 ), new Rectangle( 0, 495, 364, 2 ) );
                    break;
                #endregion
                #region [ BPM ]
                // BPM chips have no sprite; unknown kinds leave through the default case without
                // drawing.
                case Eチップ.BPM:
                    break;
                #endregion
                default:
                    return;
            }
            return;
        }
		#region[ メソッド ]

		/// <summary>
		/// Draws a sprite region centred on (n中央X, n中央Y), with its height scaled by the chip
		/// volume.
		/// </summary>
		private void tチップを描画する(IntPtr hDevice, int n中央X, int n中央Y, float f拡大率X, float f拡大率Y, int nチップの音量, Rectangle rcチップ画像位置) {
            // Each volume step adds a quarter, so volume 4 gives the nominal height. For example,
            // volume 2 with a Y scale of 1.25 gives 0.625, so a 13 px sprite is drawn about 8 px
            // tall with its top 4 px above the centre.
            float fチップの音量 = nチップの音量 * 0.25f;
            f拡大率Y *= fチップの音量;

			// The scale is set on the shared texture before every draw, so each caller's own scale
			// takes effect.
			this.txチップ.vc拡大縮小倍率 = new Vector3(f拡大率X, f拡大率Y, 1);
            // Half of the scaled size, truncated to int, is subtracted so that the sprite is
            // centred on the given point.
            this.txチップ.t2D描画(hDevice,
                n中央X - (int)(rcチップ画像位置.Width * f拡大率X / 2),
                n中央Y - (int)(rcチップ画像位置.Height * f拡大率Y / 2),
                rcチップ画像位置
            );
        }

        /// <summary>
        /// True for every kind except ghost snare, BPM, unknown, bar line, video, beat line and
        /// memo. Unlike the playable-chip filter in the scans, it also excludes ghost snares.
        /// </summary>
        private bool bドラムチップである(Cチップ cc) {
            return (cc.eチップ != Eチップ.Snare_Ghost && cc.eチップ != Eチップ.BPM && cc.eチップ != Eチップ.Unknown && cc.eチップ != Eチップ.小節線 && cc.eチップ != Eチップ.背景動画 && cc.eチップ != Eチップ.拍線 && cc.eチップ != Eチップ.小節メモ);
        }
        #endregion
    }
}
