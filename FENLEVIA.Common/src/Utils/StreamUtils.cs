/*
 * Reading helpers for streams: a task-wrapped read, whole-stream copies to arrays or other
 * streams, callbacks over fixed-size chunks, and extraction of one fixed-size part by index.
 * Several helpers rewind seekable streams first, so they read from the start rather than from the
 * current position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace FENLEVIA.Common.Utils
{
	public static class StreamUtils
	{
		/// <summary>
		/// Runs the blocking Read on a StartNew task; a failing read faults that task with a
		/// CrossThreadException wrapping the original exception.
		/// </summary>
		public static Task< int > ReadAsync( this Stream stream, byte[] buffer, int offset, int count )
		{
			Exception exception = null;

			var task = Task< int >.Factory.StartNew( () =>
				{
					int result = 0;
					try
					{
						result = stream.Read( buffer, offset, count );
					}
					catch( Exception e )
					{
						exception = e;
						throw new CrossThreadException( $"{ nameof( ReadAsync ) } internal exception", e );
					}

					return result;
				} );

			if( exception != null )
				throw new CrossThreadException( $"{ nameof( ReadAsync ) } internal exception", exception );

			return task;
		}

		/// <summary>
		/// A MemoryStream returns its whole buffer whatever its position. Another seekable stream
		/// is read from the start and rewound afterwards; a non-seekable one is copied from its
		/// current position to the end.
		/// </summary>
		public static byte[] ReadAllBytes( this Stream stream )
		{
			if( stream is MemoryStream )
				return ( stream as MemoryStream ).ToArray();
			else
			{
				if( stream.CanSeek )
					stream.Position = 0;

				using( MemoryStream source = new MemoryStream() )
				{
					stream.CopyTo( source );

					if( stream.CanSeek )
						stream.Position = 0;

					var buffer = source.ToArray();
					return buffer;
				}
			}
		}

		public static void CopyAllTo( this Stream source, Stream destination )
		{
			if( destination.CanSeek )
				destination.Position = 0;

			source.Read( ( buffer ) => destination.Write( buffer, 0, buffer.Length ) );
		}

		/// <summary>
		/// A short read passes a trimmed array. A full 2048-byte read passes the shared buffer
		/// itself, which the next read overwrites, so action must use or copy it before returning.
		/// </summary>
		public static void Read( this Stream stream, Action< byte[] > action )
		{
			if( stream.CanSeek )
				stream.Position = 0;

			const int bufferLength = 2048;
			var buffer = new byte[ bufferLength ];

			int index = 0;
			while( ( index = stream.Read( buffer, 0, bufferLength ) ) > 0 )
			{
				if( index < bufferLength )
					action.Invoke( buffer.SubArray( 0, index ) );
				else
					action.Invoke( buffer );
			}
		}

		public static byte[] ReadBytes( this Stream stream )
		{
			var result = stream.ReadBytes( 2048 );

			return result;
		}

		/// <summary>
		/// Makes only one Read call, so the result may be shorter than the available data.
		/// </summary>
		public static byte[] ReadBytes( this Stream stream, int bufferLength )
		{
			var result = new byte[ bufferLength ];

			var index = stream.Read( result, 0, bufferLength );
			if( index < bufferLength )
				result = result.SubArray( 0, index );

			return result;
		}
		/// <summary>
		/// Part index starts at byte partLength*index, so size 1024 with index 2 starts at 2048.
		/// The part is read with one Read, and only the bytes read are written.
		/// </summary>
		public static void GetStreamPart( Stream source, Stream destination, int partLength, int index )
		{
			source.Seek( partLength * index, SeekOrigin.Begin);
			var buffer = new byte[ partLength ];
			var length = source.Read( buffer, 0, partLength );

			destination.Write( buffer, 0, length );
		}
	}
}
