/*
 * Checks three pieces of the FDK library on small fixed inputs: the order in which a parent
 * activity and its children are activated, given resources and released; counters driven by
 * elapsed time, which stop at their end or wrap to their start; and the file search that picks a
 * file by an ordered list of extensions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FDK;
using Xunit;

namespace Tests
{
	public class FDKTests
	{
		class C記録するActivity : CActivity
		{
			public C記録するActivity( string stg名前, List<string> list記録 )
			{
				this.stg名前 = stg名前;
				this.list記録 = list記録;
			}
			/// <summary>
			/// Checked before base.On活性化 sets the flag, so only a real activation is recorded.
			/// </summary>
			public override void On活性化()
			{
				if ( this.b活性化してない )
					this.list記録.Add( this.stg名前 + ":活性化" );
				base.On活性化();
			}
			public override void Onリソースの作成( IntPtr hDevice )
			{
				this.list記録.Add( this.stg名前 + ":作成" );
				base.Onリソースの作成( hDevice );
			}
			public override void Onリソースの解放()
			{
				this.list記録.Add( this.stg名前 + ":解放" );
				base.Onリソースの解放();
			}
			private readonly string stg名前;
			private readonly List<string> list記録;
		}

		[Fact]
		public void Activityの子は追加順に活性化され作成され解放される()
		{
			var list記録 = new List<string>();
			var 親 = new C記録するActivity( "親", list記録 );
			var 子1 = new C記録するActivity( "子1", list記録 );
			var 子2 = new C記録するActivity( "子2", list記録 );
			親.list子Activities.Add( 子1 );
			親.list子Activities.Add( 子2 );

			親.On活性化();
			親.On活性化();	// 活性化済みなら何もしない
			Assert.True( 親.b活性化してる && 子1.b活性化してる && 子2.b初めての進行 );
			親.Onリソースの作成( IntPtr.Zero );
			親.Onリソースの解放();
			親.On非活性化();

			// Each phase reaches the parent first, then the children in the order they were added
			// to list子Activities.
			Assert.Equal( new[] { "親:活性化", "子1:活性化", "子2:活性化", "親:作成", "子1:作成", "子2:作成", "親:解放", "子1:解放", "子2:解放" }, list記録 );
			Assert.True( 親.b活性化してない && 子2.b活性化してない );
		}

		[Fact]
		public void Counterは終了値で止まりLoopでは開始値に戻る()
		{
			var ct = new CCounter( 0, 2, 10 );
			Assert.True( ct.b終了値に達してない );
			// 100 ms gives a 0-to-2 counter time to run past its end, yet the value reads exactly
			// 2 and the counter reports the end as reached.
			Thread.Sleep( 100 );
			ct.t進行();
			Assert.Equal( 2, ct.n現在の値 );
			Assert.False( ct.b終了値に達してない );

			var ctLoop = new CCounter( 5, 7, 10 );
			bool b開始値に戻った = false;
			// Every value stays within 5..7, so a value lower than the one before can only come
			// from wrapping from 7 back to 5.
			for ( int i = 0; i < 200 && !b開始値に戻った; i++ )
			{
				int n前回の値 = ctLoop.n現在の値;
				Thread.Sleep( 3 );
				ctLoop.t進行Loop();
				Assert.InRange( ctLoop.n現在の値, 5, 7 );
				b開始値に戻った = ctLoop.n現在の値 < n前回の値;
			}
			Assert.True( b開始値に戻った );
		}

		[Fact]
		public void 拡張子の順に最初に見つけたファイルを返す()
		{
			string stgフォルダ = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
			Directory.CreateDirectory( stgフォルダ );
			try
			{
				File.WriteAllText( Path.Combine( stgフォルダ, "song.ogg" ), "" );
				File.WriteAllText( Path.Combine( stgフォルダ, "song.mp4" ), "" );

				// Extensions match with or without a leading dot, and list order decides: ".mp4"
				// wins though song.ogg also exists, and "wav" finds nothing, so "ogg" is used.
				Assert.Equal( Path.Combine( stgフォルダ, "song.mp4" ), Utils.t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す( stgフォルダ, new[] { ".mp4", "ogg" } ) );
				Assert.Equal( Path.Combine( stgフォルダ, "song.ogg" ), Utils.t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す( stgフォルダ, new[] { "wav", "ogg" } ) );
				Assert.Null( Utils.t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す( stgフォルダ, new[] { ".wav" } ) );
				// A folder that does not exist yields null rather than an exception.
				Assert.Null( Utils.t指定した拡張子を持つファイルを検索し最初に見つけたファイルの絶対パスを返す( Path.Combine( stgフォルダ, "none" ), new[] { ".mp4" } ) );
			}
			finally
			{
				Directory.Delete( stgフォルダ, true );
			}
		}
	}
}
