namespace FDK
{
	/// <summary>
	/// XML ファイルとして読み書きされるクラスが実装する。
	/// </summary>
	public interface ISerializableXML
	{
		/// <summary>
		/// ファイルから読み込めなかったとき、既定値に初期化する。
		/// </summary>
		void t規定の初期化();
	}
}
