/*
 * A counter from 0 to 255, stepping once per n間隔ms, sets the opacity of a black texture stretched
 * over the back buffer. Fade-in uses 255 minus the count; fade-out overrides only n黒板の不透明度 and
 * uses the count itself. Nothing is drawn before t開始 or after deactivation, when the counter is
 * null.
 */
using System;
using FDK;

namespace StrokeStyleT
{
	internal partial class CStageCAUTION
	{
		protected CAct演奏画面の共通フェードイン Actフェードイン;
		protected CAct演奏画面の共通フェードアウト Actフェードアウト;
	}

	/// <summary>
	/// 画面全体を覆う黒板を、不透明から透明へ変化させる。
	/// </summary>
	internal class CAct演奏画面の共通フェードイン : CActivity
	{
		/// <param name="n間隔ms">透明度を 1 段階（0～255）変化させる間隔[ms]。</param>
		public CAct演奏画面の共通フェードイン( int n間隔ms )
		{
			this.n間隔ms = n間隔ms;
		}
		public void t開始()
		{
			Global.tDisposeする( ref this.ct進行 );
			// The fade takes 255 intervals; with n間隔ms of 2 the board changes over 510 ms.
			this.ct進行 = new CCounter( 0, 255, this.n間隔ms );
		}
		public override int On進行()
		{
			if( this.ct進行 != null && this.ct進行.b終了値に達してない )
				this.ct進行.t進行();

			return 0;
		}
		public virtual void On描画( IntPtr hDevice, CTexture tx黒板, CDirect3D Direct3D )
		{
			if( this.ct進行 == null || tx黒板 == null )
				return;

			tx黒板.n透明度 = this.n黒板の不透明度;
			// Example: a 1280x720 back buffer and a 64x64 board give scales of 20 and 11.25.
			tx黒板.vc拡大縮小倍率 = new Vector3(
				(float) Direct3D.szバックバッファ.Width / tx黒板.szテクスチャサイズ.Width,
				(float) Direct3D.szバックバッファ.Height / tx黒板.szテクスチャサイズ.Height,
				1f );
			tx黒板.t2D描画( hDevice, 0, 0 );
		}
		public override void On非活性化()
		{
			Global.tDisposeする( ref this.ct進行 );
			base.On非活性化();
		}

		protected virtual int n黒板の不透明度
		{
			get { return 255 - this.ct進行.n現在の値; }
		}
		protected CCounter ct進行;
		private int n間隔ms;
	}

	/// <summary>
	/// 画面全体を覆う黒板を、透明から不透明へ変化させる。
	/// </summary>
	internal class CAct演奏画面の共通フェードアウト : CAct演奏画面の共通フェードイン
	{
		public CAct演奏画面の共通フェードアウト( int n間隔ms )
			: base( n間隔ms )
		{
		}

		protected override int n黒板の不透明度
		{
			get { return this.ct進行.n現在の値; }
		}
	}
}
