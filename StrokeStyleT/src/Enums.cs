/*
 * Lists the enum sets shared by scores, lanes, judgements, drum pads, combo placement and stage
 * results. E演奏レーン order matters: the key dialog relies on Unknown coming first and on the rest
 * being in row order.
 */
namespace StrokeStyleT
{
	/// <summary>
	/// チップの種別。
	/// </summary>
	public enum Eチップ
	{
		Unknown,
		LeftCrash,
		Ride,
		Ride_Cup,
		China,
		Splash,
		HiHat_Close,
		HiHat_HalfOpen,
		HiHat_Open,
		HiHat_Foot,
		Snare,
		Snare_OpenRim,
		Snare_ClosedRim,
		Snare_Ghost,
		Bass,
		Tom1,
		Tom1_Rim,
		Tom2,
		Tom2_Rim,
		Tom3,
		Tom3_Rim,
		RightCrash,
		BPM,
		小節線,
		拍線,
		背景動画,
		小節メモ
	}

	/// <summary>
	/// 演奏画面のレーン。
	/// </summary>
	public enum E演奏レーン
	{
		/// <summary>
		/// The key dialog treats member order as row order plus one.
		/// </summary>
		Unknown,
		LeftCymbal,
		HiHat,
		FootPedal,
		Snare,
		Tom1,
		Bass,
		Tom2,
		Tom3,
		RightCymbal
	}

	public enum E判定
	{
		/// <summary>
		/// The hit count table has one entry per member.
		/// </summary>
		PERFECT,
		GREAT,
		GOOD,
		POOR,
		MISS,
		AUTO
	}

	/// <summary>
	/// 仮想ドラムのパッド（キット別サウンド設定の項目）。
	/// </summary>
	public enum E仮想ドラム出力パッド
	{
		LeftCrash,
		Ride,
		RideCup,
		China,
		Splash,
		HiHatClose,
		HiHatHalfOpen,
		HiHatOpen,
		FootPedal,
		Snare,
		SnareOpenRimShot,
		SnareClosedRimShot,
		SnareGhost,
		Bass,
		Tom1,
		Tom1RimShot,
		Tom2,
		Tom2RimShot,
		Tom3,
		Tom3RimShot,
		RightCrash
	}

	public enum Eコンボ表示位置
	{
		LEFT,
		CENTER,
		RIGHT,
		OFF
	}

	/// <summary>
	/// 進行モジュールの On進行 の戻り値。
	/// </summary>
	public enum E戻り値
	{
		/// <summary>
		/// The main loop compares On進行 results with 完了 to end a module.
		/// </summary>
		継続 = 0,
		完了 = 1
	}
}
