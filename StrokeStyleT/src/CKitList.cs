/*
 * Holds one sound-file path per virtual drum pad, plus a display name, and reads and writes them
 * as XML. In memory every path is kept expanded. t読み込む loads through CXMLFile, makes sure KitName
 * is not empty, and then expands macros in every pad. t保存する turns each pad into a macro path,
 * saves, and expands the paths again, so the instance ends in its in-memory form. The pad indexer
 * and tチップに対応するサウンドファイル名を取得する both map enum values onto the same fields: the first takes
 * E仮想ドラム出力パッド, the second Eチップ.
 */
using System;
using FDK;
using System.Xml.Serialization;

namespace StrokeStyleT
{
	/// <summary>
	/// 仮想ドラムの、キット別サウンド設定を保持するクラス。(xmlファイルとして読み書きできる。)
	/// </summary>
	[Serializable]
	public class CKitList : ISerializableXML
	{
		#region [ public 変数 ]
		//-----------------
		public string KitName = "";			// (単なる見出し)

		// ドラムスのどのパッドを叩いても、それに対応した音声を鳴らせるようにする。
		public string LeftCrash = "";  
		public string Ride = "";  
		public string RideCup = "";  
		public string China = "";  
		public string Splash = "";  
		public string HiHatClose = "";  
		public string HiHatHalfOpen = "";  
		public string HiHatOpen = "";  
		public string FootPedal = "";  
		public string Snare = "";  
		public string SnareOpenRimShot = "";  
		public string SnareClosedRimShot = "";  
		public string SnareGhost = ""; 
		public string Bass = "";  
		public string Tom1 = "";  
		public string Tom1RimShot = "";  
		public string Tom2 = "";  
		public string Tom2RimShot = "";  
		public string Tom3 = "";  
		public string Tom3RimShot = "";  
		public string RightCrash = "";  
		//-----------------
		#endregion

		[XmlIgnore]
		internal string this[ E仮想ドラム出力パッド pad ]	// とりあえずサウンドファイル名は文字列で返しておく
		{
			// Each pad returns its field. A pad value without a case throws
			// IndexOutOfRangeException, so adding a member to E仮想ドラム出力パッド without a case here
			// makes the Enum.GetValues loops in t読み込む and t保存する throw. XmlIgnore keeps this
			// indexer out of the XML.
			get
			{
				switch ( pad )
				{
					case E仮想ドラム出力パッド.LeftCrash: return LeftCrash;
					case E仮想ドラム出力パッド.Ride: return Ride;
					case E仮想ドラム出力パッド.RideCup: return RideCup;
					case E仮想ドラム出力パッド.China: return China;
					case E仮想ドラム出力パッド.Splash: return Splash;
					case E仮想ドラム出力パッド.HiHatClose: return HiHatClose;
					case E仮想ドラム出力パッド.HiHatHalfOpen: return HiHatHalfOpen;
					case E仮想ドラム出力パッド.HiHatOpen: return HiHatOpen;
					case E仮想ドラム出力パッド.FootPedal: return FootPedal;
					case E仮想ドラム出力パッド.Snare: return Snare;
					case E仮想ドラム出力パッド.SnareOpenRimShot: return SnareOpenRimShot;
					case E仮想ドラム出力パッド.SnareClosedRimShot: return SnareClosedRimShot;
					case E仮想ドラム出力パッド.SnareGhost: return SnareGhost;
					case E仮想ドラム出力パッド.Bass: return Bass;
					case E仮想ドラム出力パッド.Tom1: return Tom1;
					case E仮想ドラム出力パッド.Tom1RimShot: return Tom1RimShot;
					case E仮想ドラム出力パッド.Tom2: return Tom2;
					case E仮想ドラム出力パッド.Tom2RimShot: return Tom2RimShot;
					case E仮想ドラム出力パッド.Tom3: return Tom3;
					case E仮想ドラム出力パッド.Tom3RimShot: return Tom3RimShot;
					case E仮想ドラム出力パッド.RightCrash: return RightCrash;
					default: throw new IndexOutOfRangeException ();
				}
			}
			// Uses the same mapping as the getter, and the load and save loops write every
			// converted path back through it.
			set
			{
				switch ( pad )
				{
					case E仮想ドラム出力パッド.LeftCrash: LeftCrash = value; return;
					case E仮想ドラム出力パッド.Ride: Ride = value; return;
					case E仮想ドラム出力パッド.RideCup: RideCup = value; return;
					case E仮想ドラム出力パッド.China: China = value; return;
					case E仮想ドラム出力パッド.Splash: Splash = value; return;
					case E仮想ドラム出力パッド.HiHatClose: HiHatClose = value; return;
					case E仮想ドラム出力パッド.HiHatHalfOpen: HiHatHalfOpen = value; return;
					case E仮想ドラム出力パッド.HiHatOpen: HiHatOpen = value; return;
					case E仮想ドラム出力パッド.FootPedal: FootPedal = value; return;
					case E仮想ドラム出力パッド.Snare: Snare = value; return;
					case E仮想ドラム出力パッド.SnareOpenRimShot: SnareOpenRimShot = value; return;
					case E仮想ドラム出力パッド.SnareClosedRimShot: SnareClosedRimShot = value; return;
					case E仮想ドラム出力パッド.SnareGhost: SnareGhost = value; return;
					case E仮想ドラム出力パッド.Bass: Bass = value; return;
					case E仮想ドラム出力パッド.Tom1: Tom1 = value; return;
					case E仮想ドラム出力パッド.Tom1RimShot: Tom1RimShot = value; return;
					case E仮想ドラム出力パッド.Tom2: Tom2 = value; return;
					case E仮想ドラム出力パッド.Tom2RimShot: Tom2RimShot = value; return;
					case E仮想ドラム出力パッド.Tom3: Tom3 = value; return;
					case E仮想ドラム出力パッド.Tom3RimShot: Tom3RimShot = value; return;
					case E仮想ドラム出力パッド.RightCrash: RightCrash = value; return;
					default: throw new IndexOutOfRangeException ();
				}
			}
		}


		#region [ ISerializableXML 実装 ]
		/// <summary>
		/// Empty, so when CXMLFile falls back to new CKitList() the field initializers stay in
		/// effect and KitName and every pad path are empty strings.
		/// </summary>
		public void t規定の初期化()
		{
		}
		#endregion


		#region [ public 関数 ]

		/// <summary>
		/// xmlファイルから設定を読み込んで CKitList の新しいインスタンスを作成する
		/// </summary>
		internal static CKitList t読み込む ( string strFileName )
		{
			// When the file is missing or unreadable, CXMLFile returns a fresh instance built with
			// new T(), so kl is an object in those cases.
			CKitList kl = null;

			// 読み込む。

			kl = CXMLFile<CKitList>.t読み込む( strFileName );

			// KitName は表示用であるので未定義でないことを保証しておく。
			if ( string.IsNullOrEmpty ( kl.KitName ) )
				kl.KitName = "(no name)";


			// 各サウンドファイル名を実パスに変換しておく
			// (叩かれたときに読み込みが多少高速化できる。はず。)
			foreach ( E仮想ドラム出力パッド e in Enum.GetValues ( typeof ( E仮想ドラム出力パッド ) ) )
			{
				// The expanded path is written back into the field itself, and that field is the
				// value tチップに対応するサウンドファイル名を取得する later hands to CVirtualDrums.
				kl[e] = Folder.tファイルパス内のマクロを展開する ( kl[e] );
			}

			return kl;
		}
		#endregion

		/// <summary>
		/// xmlファイルとして設定を保存する
		/// </summary>
		internal void t保存する ( string strFileName )
		{
			// 各サウンドファイル名をマクロ付きパスに変換しておく
			// (保存する xml を短く)

			foreach ( E仮想ドラム出力パッド e in Enum.GetValues ( typeof ( E仮想ドラム出力パッド ) ) )
			{
				// Paths are converted in place, so the fields hold macro paths until the restoring
				// loop below runs after the save.
				this[e] = Folder.tファイルパスをマクロ付きパスに変換する ( this[e] );
			}

			// 保存する。
			CXMLFile<CKitList>.t保存する<CKitList> ( this, strFileName );

			// 各サウンドファイル名を実パスに戻しておく
			foreach ( E仮想ドラム出力パッド e in Enum.GetValues ( typeof ( E仮想ドラム出力パッド ) ) )
			{
				// CXMLFile.t保存する logs and swallows save errors, so this restoring loop also runs
				// after a failed save.
				this[e] = Folder.tファイルパス内のマクロを展開する ( this[e] );
			}

		}

		/// <summary>
		/// チップに対応するサウンドファイル名を返す。
		/// </summary>
		/// <returns>WAV ファイルのパス</returns>
		internal string tチップに対応するサウンドファイル名を取得する ( Eチップ eチップ )
		{
			// Chip names and field names differ in places: for example, Eチップ.HiHat_Foot returns
			// FootPedal and Ride_Cup returns RideCup.
			switch ( eチップ )
			{
				case Eチップ.LeftCrash: return LeftCrash;
				case Eチップ.Ride: return Ride;
				case Eチップ.Ride_Cup: return RideCup;
				case Eチップ.China: return China;
				case Eチップ.Splash: return Splash;
				case Eチップ.HiHat_Close: return HiHatClose;
				case Eチップ.HiHat_HalfOpen: return HiHatHalfOpen;
				case Eチップ.HiHat_Open: return HiHatOpen;
				case Eチップ.HiHat_Foot: return FootPedal;
				case Eチップ.Snare: return Snare;
				case Eチップ.Snare_OpenRim: return SnareOpenRimShot;
				case Eチップ.Snare_ClosedRim: return SnareClosedRimShot;
				case Eチップ.Snare_Ghost: return SnareGhost;
				case Eチップ.Bass: return Bass;
				case Eチップ.Tom1: return Tom1;
				case Eチップ.Tom1_Rim: return Tom1RimShot;
				case Eチップ.Tom2: return Tom2;
				case Eチップ.Tom2_Rim: return Tom2RimShot;
				case Eチップ.Tom3: return Tom3;
				case Eチップ.Tom3_Rim: return Tom3RimShot;
				case Eチップ.RightCrash: return RightCrash;
			}
			// Any chip with no case returns null. CVirtualDrums checks the name with
			// string.IsNullOrEmpty, so such chips get no sounds.
			return null;
		}
	}
}
