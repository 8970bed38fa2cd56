/*
 * Key presses arrive through tキー押下を通知する from any thread into a locked buffer. tポーリング, called once
 * per frame through CInput管理, moves them into the list that bキーが押された reads for that frame.
 */
using System;
using System.Collections.Generic;

namespace FDK
{
	/// <summary>
	/// 値は System.Windows.Forms.Keys と同じ。
	/// </summary>
	public enum Key
	{
		Return = 13,
		Escape = 27,
		Space = 32,
		/// <summary>
		/// Up, Right and Down follow as 38, 39 and 40; later members likewise count up by one from
		/// their line's first value.
		/// </summary>
		Left = 37, Up, Right, Down,
		D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
		A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		NumPad0 = 96, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9
	}

	public class CInput管理 : IDisposable
	{
		public readonly CKeyboard Keyboard = new CKeyboard();

		/// <summary>
		/// 毎フレーム１回呼び出す。前回から今回までに通知された押下が、今回のフレームの押下になる。
		/// </summary>
		public void tポーリング()
		{
			this.Keyboard.tポーリング();
		}

		public void Dispose()
		{
		}
	}

	public class CKeyboard
	{
		/// <summary>
		/// 押下が通知された次のフレームで、１回の押下につき１度だけ true になる。
		/// </summary>
		public bool bキーが押された( Key key )
		{
			return this.list今回の押下.Contains( key );
		}
		/// <summary>
		/// ウィンドウの KeyDown から呼ばれる。(別スレッドから呼ばれてもよい)
		/// </summary>
		public void tキー押下を通知する( Key key )
		{
			lock ( this.list受信した押下 )
				this.list受信した押下.Add( key );
		}

		internal void tポーリング()
		{
			lock ( this.list受信した押下 )
			{
				// Presses that arrive after this copy wait for the next poll. A key pressed
				// several times in one frame still only reads as true.
				this.list今回の押下 = new List<Key>( this.list受信した押下 );
				this.list受信した押下.Clear();
			}
		}

		#region [ private ]
		//-----------------
		private readonly List<Key> list受信した押下 = new List<Key>();
		private List<Key> list今回の押下 = new List<Key>();
		//-----------------
		#endregion
	}
}
