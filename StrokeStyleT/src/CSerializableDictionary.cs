/*
 * A Dictionary that writes itself to XML as a flat run of KeyValue elements, each one written by
 * its own XmlSerializer. Reading deserializes KeyValue elements until the wrapper's end tag and
 * adds each pair to the dictionary.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace StrokeStyleT
{
	/// <summary>
	/// XML シリアル化に対応した Dictionary 。
	/// </summary>
	/// <typeparam name="Tkey">Dictionary の Key 。</typeparam>
	/// <typeparam name="Tvalue">Dictionary の Value 。</typeparam>
	public class CSerializableDictionary< Tkey, Tvalue > : Dictionary< Tkey, Tvalue >, IXmlSerializable
	{
		#region [ IXmlSerializable 実装 ]
		//-----------------
		public XmlSchema GetSchema()
		{
			// IXmlSerializable lets GetSchema return null.
			return null;
		}
		public void ReadXml( XmlReader reader )
		{
			XmlSerializer kvsz = new XmlSerializer( typeof( KeyValue ) );

			// The empty-element flag has to be read before Read() moves past the element. A
			// self-closing wrapper has no end tag, so the loop below would otherwise read past it.
			bool bWasEmpty = reader.IsEmptyElement;
			reader.Read();
			if ( bWasEmpty )
				return;

			while ( reader.NodeType != XmlNodeType.EndElement )
			{
				KeyValue kv = kvsz.Deserialize( reader ) as KeyValue;
				// Add throws ArgumentException if the XML holds the same key twice.
				if ( kv != null ) this.Add( kv.Key, kv.Value );
			}
			// Consumes the wrapper's end tag so the outer reader continues at the next sibling.
			reader.Read();
		}
		public void WriteXml( XmlWriter writer )
		{
			XmlSerializer kvsz = new XmlSerializer( typeof( KeyValue ) );

			foreach ( Tkey key in this.Keys )
			{
				kvsz.Serialize( writer, new KeyValue( key, this[ key ] ) );
			}
		}
		//-----------------
		#endregion

		#region [ KeyValueクラス ]
		//-----------------
		public class KeyValue
		{
			public Tkey Key { get; set; }
			public Tvalue Value { get; set; }
			/// <summary>
			/// XmlSerializer needs this public parameterless constructor to deserialize KeyValue.
			/// </summary>
			public KeyValue()
			{
			}
			public KeyValue( Tkey key, Tvalue value )
			{
				this.Key = key;
				this.Value = value;
			}
		}
		//-----------------
		#endregion
	}

}
