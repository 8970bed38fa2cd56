/*
 * CTexture copies an image file into a Bitmap once. It draws parts of that bitmap with
 * System.Drawing into the back buffer of the device that CDirect3D.tデバイスを取得する returns for hDevice.
 * The two shorter t2D描画 overloads route to the one taking a source rectangle. That overload reads
 * the scale and opacity fields at call time, so callers set those fields before each draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace FDK
{
	public struct Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3( float x, float y, float z )
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}
	}

	public enum D3DFormat
	{
		A8R8G8B8
	}

	/// <summary>
	/// 画像ファイルを読み込み、デバイスのバックバッファに描画するテクスチャ。
	/// </summary>
	public class CTexture : IDisposable
	{
		public bool b加算合成;		// 代替デバイスでは通常の α 合成で描画する。
		public int n透明度 = 255;
		public Vector3 vc拡大縮小倍率 = new Vector3( 1f, 1f, 1f );
		public Size szテクスチャサイズ
		{
			get;
			private set;
		}

		public CTexture( IntPtr hDevice, string stgファイル名 )
			: this( hDevice, stgファイル名, D3DFormat.A8R8G8B8, false )
		{
		}
		public CTexture( IntPtr hDevice, string stgファイル名, D3DFormat format, bool b未使用 )
		{
			// 画像ファイルをロックしたままにしないよう、複製してから閉じる。
			using ( Image image = Image.FromFile( stgファイル名 ) )
				this.bmp = new Bitmap( image );

			this.szテクスチャサイズ = this.bmp.Size;
		}

		public void t2D描画( IntPtr hDevice, int x, int y )
		{
			this.t2D描画( hDevice, x, y, new Rectangle( Point.Empty, this.szテクスチャサイズ ) );
		}
		public void t2D描画( IntPtr hDevice, Point pt, Rectangle rc )
		{
			this.t2D描画( hDevice, pt.X, pt.Y, rc );
		}
		/// <summary>
		/// 画像の rc画像内の描画領域 を、(x, y) を左上として vc拡大縮小倍率 の X, Y 倍で、n透明度 / 255 の不透明度で描画する。
		/// </summary>
		public void t2D描画( IntPtr hDevice, int x, int y, Rectangle rc画像内の描画領域 )
		{
			// Only the destination is scaled, and sizes are truncated. A 30 px wide region at X
			// scale 1.5 covers 45 px; at 0.33 it covers 9 px.
			var rc描画先 = new Rectangle(
				x,
				y,
				(int) ( rc画像内の描画領域.Width * this.vc拡大縮小倍率.X ),
				(int) ( rc画像内の描画領域.Height * this.vc拡大縮小倍率.Y ) );

			// The ImageAttributes is null when n透明度 is 255 or more, and using accepts a null
			// resource.
			using ( Graphics g = Graphics.FromImage( CDirect3D.tデバイスを取得する( hDevice ).bmpバックバッファ ) )
			using ( ImageAttributes attr = ( this.n透明度 < 255 ) ? new ImageAttributes() : null )
			{
				// 拡大したときに縁が背景と混ざらないよう、補間しない。
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				// 属性付きの描画は画像全体を変換するので遅い。不透明なら属性を付けない。
				attr?.SetColorMatrix( new ColorMatrix() { Matrix33 = this.n透明度 / 255f } );
				g.DrawImage( this.bmp, rc描画先, rc画像内の描画領域.X, rc画像内の描画領域.Y, rc画像内の描画領域.Width, rc画像内の描画領域.Height, GraphicsUnit.Pixel, attr );
			}
		}

		public void Dispose()
		{
			this.bmp.Dispose();
		}

		#region [ private ]
		//-----------------
		private Bitmap bmp;
		//-----------------
		#endregion
	}
}
