/*
 * Activities form a tree through list子Activities. Activation, deactivation and resource creation
 * or release are passed to every child in list order. Progress and drawing do nothing here and are
 * left to subclasses.
 */
using System;
using System.Collections.Generic;

namespace FDK
{
	/// <summary>
	/// 進行と描画を行うアクティビティの基底クラス。子アクティビティは、リストに追加された順に活性化・リソース作成・解放される。
	/// </summary>
	public class CActivity
	{
		public List<CActivity> list子Activities = new List<CActivity>();
		public bool b活性化してる
		{
			get;
			protected set;
		}
		public bool b活性化してない => !this.b活性化してる;
		public bool b初めての進行;


		public virtual void On活性化()
		{
			// Repeated calls return at once, so children are not activated twice.
			if ( this.b活性化してる )
				return;

			foreach ( CActivity act in this.list子Activities )
				act.On活性化();

			this.b活性化してる = true;
			// Set after the children are activated, and set again on every later activation.
			this.b初めての進行 = true;
		}
		public virtual void On非活性化()
		{
			if ( this.b活性化してない )
				return;

			foreach ( CActivity act in this.list子Activities )
				act.On非活性化();

			this.b活性化してる = false;
		}
		public virtual void Onリソースの作成()
		{
			foreach ( CActivity act in this.list子Activities )
				act.Onリソースの作成();
		}
		public virtual void Onリソースの作成( IntPtr hDevice )
		{
			foreach ( CActivity act in this.list子Activities )
				act.Onリソースの作成( hDevice );
		}
		public virtual void Onリソースの解放()
		{
			foreach ( CActivity act in this.list子Activities )
				act.Onリソースの解放();
		}
		public virtual int On進行()
		{
			return 0;
		}
		public virtual void On描画前()
		{
		}
		public virtual void On描画( IntPtr hDevice )
		{
		}
	}
}
