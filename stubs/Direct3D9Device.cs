// Stand-in for the Direct3D 9 renderer (device): the back buffer is a System.Drawing bitmap that
// CTexture draws into and the main window shows each frame. hDevice names the device through a
// GCHandle.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FDK
{
	public class CDirect3D : IDisposable
	{
		public readonly IntPtr hDevice;
		public readonly Bitmap bmpバックバッファ;
		public readonly Size szバックバッファ;

		public CDirect3D( Size szバックバッファ )
		{
			this.szバックバッファ = szバックバッファ;
			this.bmpバックバッファ = new Bitmap( szバックバッファ.Width, szバックバッファ.Height, PixelFormat.Format32bppArgb );
			this.handle = GCHandle.Alloc( this );
			this.hDevice = GCHandle.ToIntPtr( this.handle );
			this.tクリアする();
		}
		public static CDirect3D tデバイスを取得する( IntPtr hDevice )
		{
			return (CDirect3D) GCHandle.FromIntPtr( hDevice ).Target;
		}
		public void tクリアする()
		{
			using ( Graphics g = Graphics.FromImage( this.bmpバックバッファ ) )
				g.Clear( Color.Black );
		}

		public void Dispose()
		{
			this.handle.Free();
			this.bmpバックバッファ.Dispose();
		}

		private GCHandle handle;
	}
}
