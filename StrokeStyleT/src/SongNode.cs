using System;
using System.Collections.Generic;

namespace StrokeStyleT
{
	/// <summary>
	/// 曲リストの１項目。BOX は子の曲リスト (childlen) を持つ。
	/// </summary>
	[Serializable]
	public class SongNode
	{
		public enum E種別
		{
			SCORE,
			BOX
		}

		public string Title;
		public string ScoreFile;		// ref で渡されるのでフィールドにしておくこと。
		public E種別 e種別 = E種別.SCORE;
		public List<SongNode> childlen;
	}
}
