/*
 * Converts objects to and from XML strings, XmlDocument, XmlElement, XDocument and XElement with
 * XmlSerializer, and to and from byte arrays with BinaryFormatter. All XML serialization runs
 * through SerializeToXmlString, and every other form is parsed from that string. All XML
 * deserialization ends in an XmlNodeReader over an XmlElement. Serializers come from a shared
 * cache keyed by type and extra types. Generic overloads cast to object so that the runtime type,
 * not T, selects the serializer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace FENLEVIA.Common.Utils
{
	public static class SerializationUtils
	{
		/// <summary>
		/// Keys are the type's ToString, followed by each extra type's joined with " // ". Entries
		/// are never removed, so each combination keeps its serializer for the process lifetime.
		/// </summary>
		private static Dictionary< string, XmlSerializer >	_serializers	= new Dictionary< string, XmlSerializer >();
		/// <summary>
		/// A null type throws before the cache is touched. The lookup and the creation happen in
		/// one LockedInvoke callback, so callers asking for the same key share one instance.
		/// </summary>
		private static XmlSerializer XmlSerializer( Type type, Type[] extraTypes )
		{
			if( type == null )
				throw new ArgumentNullException( nameof( type ) );

			XmlSerializer result = null;

			ThreadingUtils.LockedInvoke( _serializers, () =>
			{
				var key = type.ToString();
				if( extraTypes != null )
					key += $@" // {extraTypes.Select( extra => extra.ToString() ).Join( " // " )}";

				if( !_serializers.ContainsKey( key ) )
					_serializers.Add( key, new XmlSerializer( type, extraTypes ) );

				result = _serializers[ key ];
			} );

			return result;
		}

		[SuppressMessage( "Microsoft.Security", "CA2300:DoNotUseInsecureDeserializerBinaryFormatter" )]
		public static byte[] SerializeToBinary( this object data )
		{
			byte[] result = null;

			using( var stream = new MemoryStream() )
			{
				var formatter = new BinaryFormatter();
				formatter.Serialize( stream, data );

				result = stream.ReadAllBytes();
			}

			return result;
		}

		[SuppressMessage( "Microsoft.Security", "CA2300:DoNotUseInsecureDeserializerBinaryFormatter" )]
		public static object DeserializeFromBinary( this byte[] data )
		{
			object result;

			using( var stream = new MemoryStream( data ) )
			{
				var formatter = new BinaryFormatter();
				result = formatter.Deserialize( stream );
			}

			return result;
		}

		#region SerializeToXmlElement(s)

		public static XmlElement SerializeToXmlElement< T >( this T data, XmlDocument document )
		{
			var result = ( (object)data ).SerializeToXmlElement( document );
			return result;
		}
		public static XmlElement SerializeToXmlElement< T >( this T data )
		{
			var result = ( (object)data ).SerializeToXmlElement();
			return result;
		}

		/// <summary>
		/// Serializes into a separate document, then reparses that markup as the InnerXml of a Temp
		/// element created by document. The returned element is therefore owned by document, but
		/// its parent stays Temp until the caller appends it elsewhere. Null data throws.
		/// </summary>
		public static XmlElement SerializeToXmlElement( this object data, XmlDocument document )
		{
			var result = data.SerializeToXmlElement();

			//	Ako se radi sa istim dokumentom, ne smemo importovati XmlElement,
			//	vec moramo stvoriti Temp parent i kloniti njegovog child-a
			//
			var temp = document.CreateElement( "Temp" );
			temp.InnerXml = result.OuterXml;
			result = temp.FirstChild as XmlElement;

			return result;
		}

		/// <summary>
		/// For null data, SerializeToXmlDocument returns null, so reading DocumentElement throws
		/// NullReferenceException.
		/// </summary>
		public static XmlElement SerializeToXmlElement( this object data )
		{
			var result = data.SerializeToXmlDocument().DocumentElement;
			return result;
		}

		#endregion

		#region SerializeToXmlDocument(s)

		public static XmlDocument SerializeToXmlDocument< T >( this T data )
		{
			var result = ( (object)data ).SerializeToXmlDocument();
			return result;
		}

		/// <summary>
		/// Null data yields a null string and so a null document.
		/// </summary>
		public static XmlDocument SerializeToXmlDocument( this object data )
		{
			XmlDocument result = null;

			var node = data.SerializeToXmlString();
			if( !node.IsNullOrEmpty() )
			{
				result = new XmlDocument();
				result.LoadXml( node );
			}

			return result;
		}

		#endregion

		#region SerializeToXDocument & SerializeToXElement

		public static XElement SerializeToXElement< T >( this T data )
		{
			var result = ( (object)data ).SerializeToXElement();
			return result;
		}

		/// <summary>
		/// As with SerializeToXmlElement, null data throws because SerializeToXDocument returns
		/// null.
		/// </summary>
		public static XElement SerializeToXElement( this object data )
		{
			var result = data.SerializeToXDocument().Root;
			return result;
		}

		public static XDocument SerializeToXDocument< T >( this T data )
		{
			var result = ( (object)data ).SerializeToXDocument();
			return result;
		}

		public static XDocument SerializeToXDocument( this object data )
		{
			XDocument result = null;

			var node = data.SerializeToXmlString();
			if( !node.IsNullOrEmpty() )
				result = XDocument.Parse( node );

			return result;
		}

		#endregion

		#region SerializeToXmlString(s)

		public static string SerializeToXmlString< T >( this T data )
		{
			var result = ( (object)data ).SerializeToXmlString();
			return result;
		}
		public static string SerializeToXmlString( this object data )
		{
			var result = data.SerializeToXmlString( null );
			return result;
		}
		/// <summary>
		/// Returns null for null data. The serializer is chosen by the runtime type of data
		/// together with extraTypes.
		/// </summary>
		public static string SerializeToXmlString( this object data, Type[] extraTypes )
		{
			string result = null;
			if( data != null )
			{
				var builder	= new StringBuilder();
				var xmlSerializer = SerializationUtils.XmlSerializer( data.GetType(), extraTypes );

				var newBuilder = builder;
				// Entitize writes newline characters in text as character entities, so they
				// survive the later reparse.
				var xmlSettings = new XmlWriterSettings() { NewLineHandling = NewLineHandling.Entitize };
				using( var xmlWriter = XmlWriter.Create( newBuilder, xmlSettings ) )
				{
					xmlWriter.WriteWhitespace( "" );

					// Mapping the empty prefix to the empty namespace stops XmlSerializer from
					// adding its default xsi and xsd declarations to the root.
					var emptyNs = new XmlSerializerNamespaces();
					emptyNs.Add( string.Empty, string.Empty );

					xmlSerializer.Serialize( xmlWriter, data, emptyNs );
				}

				result = builder.ToString();
			}

			return result;
		}
		#endregion

		#region Deserializes
		public static T Deserialize< T >( this XmlDocument document )
		{
			var result = document.DocumentElement.Deserialize< T >();
			return result;
		}
		public static object Deserialize( this XmlDocument document, Type type )
		{
			var result = document.DocumentElement.Deserialize( type );
			return result;
		}

		public static T Deserialize< T >( this XmlElement element )
		{
			// A null element gives null, and casting that null to a value-type T throws
			// NullReferenceException.
			var result = (T)element.Deserialize( typeof( T ) );
			return result;
		}

		// Obavezno pozivati ovaj metod sa tipom objekta koji se zapravo deserijalizuje
		//
		public static object Deserialize( this XmlElement element, Type type )
		{
			// Uses the cached serializer for the type with no extra types, reading the element
			// through an XmlNodeReader.
			object result	= null;

			if( element != null )
			{
				var xmlSerializer = SerializationUtils.XmlSerializer( type, null );
				using( var xmlReader = new XmlNodeReader( element ) )
					result = xmlSerializer.Deserialize( xmlReader );
			}

			return result;
		}

		public static T Deserialize< T >( this XDocument document )
		{
			var result = document.Root.Deserialize< T >();
			return result;
		}
		public static object Deserialize( this XDocument document, Type type )
		{
			var result = document.Deserialize( type, null );
			return result;
		}
		public static object Deserialize( this XDocument document, Type type, Type[] extraTypes )
		{
			var result = document.Root.Deserialize( type, extraTypes );
			return result;
		}

		public static T Deserialize< T >( this XElement element )
		{
			var result = (T)element.Deserialize( typeof( T ) );
			return result;
		}
		public static object Deserialize( this XElement element, Type type )
		{
			var result = element.Deserialize( type, null );
			return result;
		}
		/// <summary>
		/// Round-trips the element through its string form into an XmlDocument so it can be read
		/// with an XmlNodeReader, like the XmlElement path. A null element gives null.
		/// </summary>
		public static object Deserialize( this XElement element, Type type, Type[] extraTypes )
		{
			object result = null;

			if( element != null )
			{
				var document = new XmlDocument();
				document.LoadXml( element.ToString() );

				var xmlSerializer = SerializationUtils.XmlSerializer( type, extraTypes );
				using( var xmlReader = new XmlNodeReader( document.DocumentElement ) )
					result = xmlSerializer.Deserialize( xmlReader );
			}

			return result;
		}
		#endregion

		#region DeserializeFromXmlString
		public static T DeserializeFromXmlString< T >( this string data )
		{
			var result = data.DeserializeFromXmlString< T >( null );
			return result;
		}

		public static T DeserializeFromXmlString< T >( this string data, Type[] extraTypes )
		{
			var result = (T)data.DeserializeFromXmlString( typeof( T ), extraTypes );
			return result;
		}

		public static object DeserializeFromXmlString( this string data, Type type )
		{
			var result = data.DeserializeFromXmlString( type, null );
			return result;
		}

		public static object DeserializeFromXmlString( this string data, Type type, Type[] extraTypes )
		{
			// XDocument.Parse throws on null or malformed text, so unlike the element overloads
			// this path never returns null for null input.
			var document = XDocument.Parse( data );
			var result = document.Deserialize( type, extraTypes );
			return result;
		}
		#endregion
	}
}
