/*
 * Turns digit strings into fixed-length numeric check codes, computes small byte checksums, and
 * provides a semaphore that tracks which threads hold its slots. GetSecurityCode folds the digits
 * into a sum and scales it into a digit string; the Advanced path also calls the Simple path on
 * the tail of the input. CRC16, the two-byte CRC32 and BCC are independent checks, and Dec2Ascii
 * renders the CRC32 result as hex characters. SemaphoreStrong guards its holder set and its
 * first-in waiting queue through LockedInvoke on the same set, and hands a released slot straight
 * to the oldest waiter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Threading;

namespace FENLEVIA.Common.Utils
{
	public static class SecurityCodesUtils
	{
		public const int CRCLength = 4;

		public const string SecurityCodeKeyOld = @"SECURITY_CODE_KEY_OLD";
		/// <summary>
		/// Uses SecurityCodeKey; only the Advanced algorithm reads the key.
		/// </summary>
		public static string GetSecurityCode( string numericText, int securityCodeLength, SecurityAlgorithmType algorithmType )
		{
			string result = GetSecurityCode( numericText, securityCodeLength, algorithmType, SecurityCodeKey );
			return result;
		}

		private const ushort Crc16Polynomial = 0x8408;
		private const string SecurityCodeKey = @"SECURITY_CODE_KEY";
		/// <summary>
		/// Input must be non-blank, numeric and strictly longer than securityCodeLength, or an
		/// argument exception is thrown. Any algorithm type other than Simple or Advanced returns
		/// an empty string.
		/// </summary>
		public static string GetSecurityCode( string numericText, int securityCodeLength, SecurityAlgorithmType algorithmType, string key )
		{
			if( numericText.IsNullOrWhiteSpace() )
				throw new ArgumentNullException( @"numericText" );
			if( !numericText.IsNumeric() )
				throw new ArgumentException( @"Value string has to be numeric", @"numericText" );
			if( !( numericText.Length > securityCodeLength ) )
				throw new ArgumentException( @"Value string has to be longer then security code", @"numericText" );

			string result = string.Empty;
			int suma, suma2;
			switch( algorithmType )
			{
				case SecurityAlgorithmType.Simple:
				{
					suma = 0;

					// Each even-position digit adds at least 9, and each odd-position digit
					// subtracts at most 9. There are never fewer even positions than odd ones, so
					// suma stays non-negative. For "1234": 2*9 + 4*9 = 54, minus 2 and 4, gives
					// 48.
					for( int i = 0; i < numericText.Length; i += 2 )
						suma += ( numericText[ i ].ToString().ToInt32() + 1 ) * 9;
					for( int i = 1; i < numericText.Length; i += 2 )
						suma -= numericText[ i ].ToString().ToInt32();

					// A multiple of 7 would leave a zero fraction below; the bump keeps the
					// fraction between 1/7 and 6/7.
					if( suma % 7 == 0 )
						suma++;

					// Scales the fractional part of suma/7 by 10^length and rounds it. For 48,
					// 48/7 = 6.857..., so length 2 gives 85.7, which rounds to "86". Because the
					// fraction lies between 1/7 and 6/7, any length of at least 1 yields exactly
					// that many digits.
					result = Convert.ToInt32( ( ( ( (double)suma / 7 ) - ( suma / 7 ) ) * Math.Pow( 10, securityCodeLength ) ) ).ToString().Right( securityCodeLength );
				}
					break;
				case SecurityAlgorithmType.Advanced:
				{
					suma2 = 0;

					// The digit times its 1-based position, modulo the key length, picks a key
					// character. That character's code is shifted left by the digit mod 4, and
					// suma2 adds that value divided by the position plus that value times the
					// position. An empty key makes the modulo divide by zero.
					for( int i = 0; i < numericText.Length; i++ )
					{
						int int32 = numericText[ i ].ToString().ToInt32();
						int32 = int32 * ( i + 1 );
						int32 = int32 % key.Length;

						int32 = key[ int32 ];
						int32 = int32 << ( ( numericText[ i ].ToString().ToInt32() % 4 ) );

						suma2 += (int)( (double)int32 / ( i + 1 ) ) + int32 * ( i + 1 );
					}

					// For length 1, the Simple code is one digit taken from the last two
					// characters. Otherwise it is length-1 digits taken from the last length
					// characters, which keeps Simple's input longer than its code. That code is
					// XORed with suma2.
					result = ( GetSecurityCode( numericText.Right( securityCodeLength == 1 ? securityCodeLength + 1 : securityCodeLength ), securityCodeLength == 1 ? securityCodeLength : securityCodeLength - 1, SecurityAlgorithmType.Simple ).ToInt32() ^ suma2 ).ToString();

					if( suma2 % 2 == 0 )
						result = result.Reverse();

					if( result.Length > securityCodeLength )
						result = result.Right( securityCodeLength );

					// Pads on the left: each new digit is the last digit of (first digit + 1)
					// times (digit at (length - current length) mod current length, + 1). For
					// length 4 and "37": 4*4 = 16 gives "637", then 7*4 = 28 gives "8637".
					while( result.Length < securityCodeLength )
						result = ( ( result.Left( 1 ).ToInt32() + 1 ) * ( result[ ( securityCodeLength - result.Length ) % result.Length ].ToString().ToInt32() + 1 ) ).ToString().Right( 1 ) + result;
				}
					break;
				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// Starts from 0xFFFF and processes each byte least-significant bit first with
		/// Crc16Polynomial, with no final XOR. BitConverter orders the two result bytes by machine
		/// endianness, low byte first on little-endian.
		/// </summary>
		public static byte[] CRC16( this IEnumerable< byte > bytes )
		{
			ushort crc16 = 0xFFFF; // Initializes CRC

			var all = bytes.ToArray();
			for( int j = 0; j < all.Length; j++ )
			{
				crc16 ^= all[ j ];

				for( int i = 0; i < 8; ++i )
				{
					if( ( crc16 & 1 ) == 0 )
						crc16 >>= 1;
					else
						crc16 = (ushort)( ( crc16 >> 1 ) ^ Crc16Polynomial );
				}
			}

			var result = BitConverter.GetBytes( crc16 );

			return result;
		}

		/// <summary>
		/// Maps one nibble to an uppercase hex digit: 0-9 plus 48 gives '0'-'9', and 10-15 plus 55
		/// gives 'A'-'F'.
		/// </summary>
		private static char Dec2Ascii( byte value, bool highPart )
		{
			byte result;

			if( highPart )
				result = (byte)( ( value >> 4 ) & 15 );
			else
				result = (byte)( value & 15 );

			if( result > 9 )
				result += 55;
			else
				result += 48;

			return (char)result;
		}

		/// <summary>
		/// Returns a 16-bit check as two bytes, high byte first, or null for fewer than two input
		/// bytes. The first two bytes seed the register, and later bytes enter 16 bits at a time.
		/// </summary>
		public static byte[] CRC32( this byte[] bytes )
		{
			byte[] result = null;

			if( bytes.Length > 1 )
			{
				var bitLenght = bytes.Length * 8;
				int index = 2;

				var crcHigh = (ushort)( ( bytes[ 1 ] ) | ( bytes[ 0 ] << 8 ) );
				// bitLenght starts at 8 per input byte, so once the data runs out the loop keeps
				// shifting in zero bits in 8-bit steps. For 3 bytes, one 16-bit step (byte 2
				// padded with a zero) is followed by one 8-bit step of zeros, 24 shifts in all.
				while( bitLenght != 0 )
				{
					ushort crcLow;

					int q;
					// While more than 16 bits remain, index is still below the array length, so
					// only index + 1 needs the bounds check.
					if( bitLenght > 16 )
					{
						crcLow = (ushort)( ( index + 1 < bytes.Length ? bytes[ index + 1 ] : 0 ) | ( bytes[ index ] << 8 ) );
						index += 2;

						q = 16;
					}
					else
					{
						crcLow = 0;
						q = 8;
					}

					uint crcUint = ( crcLow ) | ( (uint)crcHigh << 16 );

					do
					{
						if( ( crcUint & 0x80000000 ) != 0 )
							crcUint ^= 0x90210000;

						crcUint <<= 1;
						bitLenght--;
					} while( --q != 0 );

					crcHigh = (ushort)( ( crcUint >> 16 ) & 0xFFFF );
				}

				byte oneByte = (byte)( ( crcHigh >> 8 ) & 0xFF );
				byte twoByte = (byte)( ( crcHigh ) & 0xFF );

				result = new[] { oneByte, twoByte };
			}

			return result;
		}

		/// <summary>
		/// Writes each CRC byte as two hex characters, low nibble first: bytes 0x1A and 0x2B give
		/// "A1B2". Text that encodes to fewer than two bytes gives four spaces.
		/// </summary>
		public static string CRC32( this string data, Encoding encoding )
		{
			var result = new string( ' ', 4 );

			var bytes = encoding.GetBytes( data ).CRC32();

			if( bytes != null )
			{
				var byteHi = bytes[ 0 ];
				var byteLow = bytes[ 1 ];

				var builder = new StringBuilder();

				builder.Append( Dec2Ascii( byteHi, false ) );
				builder.Append( Dec2Ascii( byteHi, true ) );

				builder.Append( Dec2Ascii( byteLow, false ) );
				builder.Append( Dec2Ascii( byteLow, true ) );

				result = builder.ToString();
			}

			return result;
		}

		/// <summary>
		/// XOR of all bytes; null gives 0. For example, {0x01, 0x03} gives 0x02.
		/// </summary>
		public static byte BCC( this byte[] bytes )
		{
			byte result = 0;

			if( bytes != null )
				bytes.ForEach( value => result ^= value );

			return result;
		}
	}

	/// <summary>
	/// A thread that already holds a slot passes Wait again without taking a second one, and a
	/// single Release then frees its slot.
	/// </summary>
	public class SemaphoreStrong
	{
		public bool Acquired => ThreadingUtils.LockedInvoke( _acquired, () => _acquired.Contains( Thread.CurrentThread ) );
		/// <summary>
		/// True only for a thread that holds no slot while all _size slots are taken.
		/// </summary>
		public bool Full => ThreadingUtils.LockedInvoke( _acquired, () => !Acquired && _acquired.Count == _size );
		public event EventHandler WaitingQueue;

		private int _size = 0;
		private HashSet< Thread > _acquired = new HashSet< Thread >();
		private OrderedDictionary _waiting = new OrderedDictionary();

		public SemaphoreStrong( int size )
		{
			_size = size;
		}

		public void Wait()
		{
			AutoResetEvent waitHandle = null;

			ThreadingUtils.LockedInvoke( _acquired, () =>
			{
				if( !_acquired.Contains( Thread.CurrentThread ) )
				{
					if( _acquired.Count < _size )
						_acquired.Add( Thread.CurrentThread );
					else
					{
						// Queues the thread with its own event in arrival order, and raises
						// WaitingQueue inside the LockedInvoke callback.
						_waiting.Add( Thread.CurrentThread, waitHandle = new AutoResetEvent( false ) );

						DelegateUtils.SafeInvoke( WaitingQueue, this, new EventArgs() );
					}
				}
			} );

			// Blocking happens after the callback returns, so Release can run on _acquired while
			// this thread waits.
			if( waitHandle != null )
				waitHandle.WaitOne();
		}

		public void Release()
		{
			ThreadingUtils.LockedInvoke( _acquired, () =>
			{
				// A thread holding no slot releases nothing. The freed slot goes straight to the
				// oldest waiter, which is added to _acquired before its event is set, so no newly
				// arriving thread can take the slot in between.
				if( _acquired.Remove( Thread.CurrentThread ) && _waiting.Keys.Count > 0 )
				{
					var thread = _waiting.Keys.Cast< Thread >().First();
					var waitHandle = (AutoResetEvent)_waiting[ thread ];

					_waiting.Remove( thread );
					_acquired.Add( thread );

					waitHandle.Set();
				}
			} );
		}
	}
}
