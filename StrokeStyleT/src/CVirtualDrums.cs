/*
 * Plays drum sounds for chip kinds from a table built out of KitList. The build method creates
 * nドラムキットのチップ別音声多重度 CSound instances for each chip with a non-empty file name, and a rotation
 * index for every chip. Playback reads both dictionaries, so the build must run first. When a
 * hi-hat chip is hit, playback first stops every hi-hat sound; it then sets volume and pan, plays
 * the next instance in rotation and advances the index. Dispose releases every sound and replaces
 * KitList with an empty one.
 */
using System;
using System.Collections.Generic;
using FDK;

namespace StrokeStyleT
{
	/// <summary>
	/// 仮想ドラムスを管理する class 。Ｅ入力でのドラム音を鳴らすために使われる。
	/// (dicチップに対応したサウンドで再生する)
	/// </summary>
	internal class CVirtualDrums : IDisposable
	{
		/// <summary>
		/// Two instances per chip let a new hit start while the previous one still sounds; the play
		/// index cycles 0, 1, 0, 1.
		/// </summary>
		public const int nドラムキットのチップ別音声多重度 = 2;

		#region [ publicメンバ変数 ]
		//----------------

		public CKitList KitList;		// ドラムキットの設定ファイル群を保持する。

		//----------------
		#endregion


		#region [ privateメンバ変数 ]
		//-----------------
		private Dictionary<Eチップ, List<CSound>> dicチップ対サウンド対応表;
		/// <summary>
		/// Has an entry for every Eチップ value, even chips without a sound, so the index lookup in
		/// playback finds any defined chip once the table is built.
		/// </summary>
		private Dictionary<Eチップ, int> dicチップサウンド再生インデックス;	// 次回再生すべきサウンドを示す
		//-----------------
		#endregion



		public CVirtualDrums()
		{
			this.KitList = new CKitList();
		}

		/// <summary>
		/// 現在の CKitList を参照して、チップに対応するサウンド配列を作成し、サウンド生成する。
		/// </summary>
		public void tチップに対応するサウンド対応表を構築しサウンドインスタンスを生成する()
		{
			// チップに対応したサウンド対応表を、新規に構築。
			dicチップ対サウンド対応表 = new Dictionary<Eチップ, List<CSound>>();
			dicチップサウンド再生インデックス = new Dictionary<Eチップ, int>();


			// 列挙型Eチップのすべてに対して...
			foreach ( Eチップ chip in Enum.GetValues ( typeof ( Eチップ ) ) )
			{
				// サウンド再生インデックスを、ここで初期化する。
				this.dicチップサウンド再生インデックス.Add ( chip, 0 );


				//----------------
				// 所定のサウンドファイル名を、キットリストから取得。
				string strSoundFile = this.KitList.tチップに対応するサウンドファイル名を取得する ( chip );
				// Chips with a null or empty name get no entry in the sound table, and playback
				// returns early for them.
				if ( !string.IsNullOrEmpty ( strSoundFile ) )
				{
					// サウンド対応表に読み込んで登録。
					this.dicチップ対サウンド対応表[ chip ] = new List<CSound>();

					// 複数同時再生をサポートするようにループ。
					for ( int i = 0; i < nドラムキットのチップ別音声多重度; i++ )
					{
						// CSoundインスタンスを作成。
						var sd = Global.SoundDevice.tサウンドを作成する ( strSoundFile );
						// A null result is still added, which keeps the list length equal to the
						// multiplicity; playback checks for null before use.
						this.dicチップ対サウンド対応表[ chip ].Add ( sd );

                        if (sd != null)
                            sd.n音量 = 100;		// 音量の初期値。
					}
				}
			}
		}


		/// <summary>
		/// チップに対応するドラム音を再生する。
		/// </summary>
		/// <param name="eチップ">Snare_Open, HiHat_Open などチップの種別。</param>
		/// <param name="n音量">ヒット時の音量(レーン音量ではない)。</param>
		public void tドラムサウンドを再生する( Eチップ eチップ, int n音量 )
		{
			// HiHat Close と Open はチョーキングの関係にあるので、一方を再生したらもう一方は止める、というのを先にやる。

			if ( this.tチップがHiHatである( eチップ ) )
			{
				// サウンド対応表から、HiHat 系のチップに割り当てられている全てのサウンドを、すべて止める。
				foreach ( var kvp in this.dicチップ対サウンド対応表 )
				{
					// キーのチップが HiHat なら...
					if ( this.tチップがHiHatである( kvp.Key ) )
					{
						// HiHat系であるので、すべてのサウンドに対して、単に停止を指示する。
						foreach ( var sd停止 in kvp.Value )
						{
							// Every instance of all four hi-hat chips is stopped, including the
							// one about to play.
							if ( sd停止 != null ) sd停止.t停止する();
						}
					}
				}
			}


			// まず、目的チップに対応するサウンドインデックスは今いくつ？

			int nインデックス = this.dicチップサウンド再生インデックス[ eチップ ];

			// 目的チップに対応するサウンドを取得する。
			List<CSound> sdList;
			// Chips without a sound file have no list and play nothing.
			if ( !this.dicチップ対サウンド対応表.TryGetValue( eチップ, out sdList ) )
				return;
			// Every list holds exactly nドラムキットのチップ別音声多重度 items, and the index always lies in 0 to
			// 1, so this access stays in range.
			CSound sd = sdList[ nインデックス ];
			// When the slot is null, the method returns before the index advances, so the same
			// slot is tried on the next hit.
			if ( sd == null )
				return;


            // 音量設定。
            {
                const int nBASEVOL = 100;   // 基底音量とする。

                // The hit volume is scaled by 0.25 and the result truncated to int. For example,
                // n音量 4 gives 1.0 and a volume of 100, and n音量 2 gives 50.
                double db音量 = ( n音量 * 0.25 );		// ドラム音の再生音量を比率にして...

                sd.n音量 = (int)( nBASEVOL * db音量 );	// nBASEVOL x 比率を最終的な音量とする。
            }
            

            // China, Splash, Ride が左側の設定なら、位置を左(-35)に設定。
            if ((eチップ == Eチップ.China && Global.User.Config.ChinaLeft) ||
                (eチップ == Eチップ.Splash && Global.User.Config.SplashLeft) ||
                (eチップ == Eチップ.Ride && Global.User.Config.RideLeft) ||
                (eチップ == Eチップ.Ride_Cup && Global.User.Config.RideLeft))
                sd.n位置 = -35;

            // China, Splash, Ride が右側の設定なら、位置を右(35)に設定。
            if ((eチップ == Eチップ.China && !Global.User.Config.ChinaLeft) ||
                (eチップ == Eチップ.Splash && !Global.User.Config.SplashLeft) ||
                (eチップ == Eチップ.Ride && !Global.User.Config.RideLeft) ||
                (eチップ == Eチップ.Ride_Cup && !Global.User.Config.RideLeft))
                sd.n位置 = 35;


			// サウンド音声を最初から再生する。
			sd.t先頭から再生する();

			// 次回再生時のインデックスを更新しておく。
			this.dicチップサウンド再生インデックス[ eチップ ] = ( this.dicチップサウンド再生インデックス[ eチップ ] + 1 ) % nドラムキットのチップ別音声多重度;	// 0～(多重度-1) の値で周期する
		}

		#region [ IDisposable 実装 ]
		//-----------------
		public void Dispose()
		{
			// 全サウンドを解放する。
			if ( this.dicチップ対サウンド対応表 != null )
			{
				// Every non-null instance in every chip's list is disposed.
				foreach ( var kvp in this.dicチップ対サウンド対応表 )
				{
					for ( int i = 0; i < kvp.Value.Count; i++ )
					{
						if ( kvp.Value[ i ] != null )
							kvp.Value[ i ].Dispose();
					}
				}

				// Setting the table to null makes a second Dispose skip the release loop.
				this.dicチップ対サウンド対応表 = null;
			}

			// キットリストを作り直す。
			this.KitList = new CKitList();
		}
		//-----------------
		#endregion

		#region [ privateメソッド ]
		//-----------------
		private bool tチップがHiHatである( Eチップ eチップ )
		{
			// There are four hi-hat chips, and the foot pedal counts as one of them.
			return ( ( eチップ == Eチップ.HiHat_Close || eチップ == Eチップ.HiHat_Foot ) || ( eチップ == Eチップ.HiHat_HalfOpen || eチップ == Eチップ.HiHat_Open ) );
		}
		//-----------------
		#endregion
	}
}
