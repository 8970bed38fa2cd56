/*
 * Sets the given form as Owner, so the dialog stays above it and minimizes with it.
 */
using System.Windows.Forms;

namespace StrokeStyleT
{
	/// <summary>
	/// メインウィンドウをオーナーとして表示されるダイアログの基底クラス。
	/// </summary>
	public class CDrumsControlableFormBase : Form
	{
		public CDrumsControlableFormBase( Form owner )
		{
			this.Owner = owner;
		}
	}
}
