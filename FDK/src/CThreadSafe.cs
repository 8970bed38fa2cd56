/*
 * Get and Set share one private lock, so reads and writes of the stored value do not interleave.
 * Members of a stored object are not guarded.
 */
namespace FDK
{
	/// <summary>
	/// 値の読み書きを lock で保護する入れ物。
	/// </summary>
	public class Cスレッドセーフ<T>
	{
		public Cスレッドセーフ( T first )
		{
			this.value = first;
		}
		public T Get()
		{
			lock ( this.lockobj )
				return this.value;
		}
		public void Set( T value )
		{
			lock ( this.lockobj )
				this.value = value;
		}

		#region [ private ]
		//-----------------
		private readonly object lockobj = new object();
		private T value;
		//-----------------
		#endregion
	}
}
