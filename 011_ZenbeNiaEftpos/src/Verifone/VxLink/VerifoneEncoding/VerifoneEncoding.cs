using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
	/// <summary>
	/// Each Append allocates a new buffer and copies the old one, so building a message byte by
	/// byte costs quadratic time. Bytes and ToBytes return the internal buffer itself, and writes
	/// to it change this instance.
	/// </summary>
	[Serializable]
	public class ByteArray : ICollection
	{
		private byte[] buffer_;

		/// <summary>
		/// Gets the value stored at the specified offset
		/// </summary>
		public byte this[int index]
		{
			get
			{
				return buffer_[index];
			}
			set
			{
				buffer_[index] = value;
			}
		}

		/// <summary>
		/// Gets the managed <see cref="System.Byte">byte</see> array contained by this instance
		/// </summary>
		public byte[] Bytes
		{
			get
			{
				return buffer_;
			}
		}

		/// <summary>
		/// Gets a value indicating whether access to the <see cref="ByteArray"/> is
		/// synchronized (thread safe).
		/// </summary>
		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Gets the number of elements contained by this <see cref="ByteArray"/> instance
		/// </summary>
		public int Count
		{
			get
			{
				return buffer_.Length;
			}
		}
		
		/// <summary>
		/// Gets an object that can be used to synchronize access to the <see cref="ByteArray"/>.
		/// </summary>
		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class that is empty
		/// </summary>
		public ByteArray()
		{
			buffer_ = new byte[0];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class with the specified size
		/// </summary>
		public ByteArray(int size)
		{
			buffer_ = new byte[size];
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class with a size and filler value
		/// </summary>
		public ByteArray(int size, byte filler)
		{
			buffer_ = new byte[size];
			for(int i = 0; i < size; i++)
			{
				buffer_[i] = filler;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class by cloning a managed byte array
		/// </summary>
		public ByteArray(byte[] bytes)
		{
			// The input is cloned, so later changes to the caller's array do not affect this
			// instance.
			buffer_ = (byte[])bytes.Clone();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class. You can clone the managed
		/// byte array or use the reference directly.
		/// </summary>
		public ByteArray(byte[] bytes, bool clone)
		{
			if(clone)
			{
				buffer_ = (byte[])bytes.Clone();
			}
			else
			{
				// Without cloning, this instance and the caller share one array, and a write
				// through either is seen by both.
				buffer_ = bytes;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ByteArray">ByteArray</see> class by copying the buffer of another
		/// instance
		/// </summary>
		public ByteArray(ByteArray bytes)
		{
			buffer_ = (byte[])bytes.buffer_.Clone();
		}


		
		/// <summary>
		/// Returns the managed byte array contained by this instance
		/// </summary>
		public byte[] ToBytes()
		{
			return buffer_;
		}

		/// <summary>
		/// Checks whether another object is equals to this <see cref="ByteArray">ByteArray</see>.
		/// The object can be either a managed byte array or a <see cref="ByteArray">ByteArray</see>
		/// object
		/// </summary>
		public override bool Equals(object obj)
		{
			bool eq = false;

			byte[] comparebuffer = null;

			// A ByteArray or a raw byte[] can compare equal; any other type or null gives false.
			if(obj is ByteArray)
			{
				comparebuffer = ((ByteArray)obj).buffer_;
			}
			else
			{
				comparebuffer = obj as byte[];
			}

			// Arrays of different lengths are never equal, even when one is a prefix of the other.
			if(comparebuffer != null && buffer_.Length == comparebuffer.Length)
			{
				eq = true;
				for(int i = 0; eq && i < buffer_.Length; i++)
				{
					eq = (buffer_[i] == comparebuffer[i]);
				}
			}

			return eq;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Returns a hex (base-16) string representation of the contents of this instance
		/// </summary>
		public override string ToString()
		{
			return StringEncoder.Decode(this, new HexEncoding());
		}
		
		/// <summary>
		/// Appends a byte to the end of this instance
		/// </summary>
		public void Append(byte b)
		{
			byte[] newbuff = new byte[buffer_.Length + 1];
			
			buffer_.CopyTo(newbuff, 0);
			newbuff[buffer_.Length] = b;
			
			buffer_ = newbuff;
		}
		
		/// <summary>
		/// Appends a specified number of bytes to the end of this instance
		/// </summary>
		public void Append(byte b, int count)
		{
			byte[] newbuff = new byte[buffer_.Length + count];
			
			buffer_.CopyTo(newbuff, 0);
			for(int i = 0; i < count; i++)
			{
				newbuff[buffer_.Length + i] = b;
			}
			
			buffer_ = newbuff;
		}

		/// <summary>
		/// Appends a managed byte array to the end of this instance
		/// </summary>
		public void Append(byte[] bytes)
		{
			byte[] newbuff = new byte[buffer_.Length + bytes.Length];
			
			buffer_.CopyTo(newbuff, 0);
			for(int i = 0; i < bytes.Length; i++)
			{
				newbuff[buffer_.Length + i] = bytes[i];
			}
			
			buffer_ = newbuff;
		}

		
		/// <summary>
		/// Appends a ByteArray to the end of this instance
		/// </summary>
		public void Append(ByteArray bytes)
		{
			Append(bytes.ToBytes());
		}
		
		/// <summary>
		/// Extracts a subarray from this instance as a new ByteArray instance
		/// </summary>
		public ByteArray SubArray(int index, int length)
		{
			// This throws IndexOutOfRangeException when index plus length runs past the end. A
			// zero length gives an empty array.
			ByteArray subarray = new ByteArray(length);

			for(int i = 0; i < length; i++)
			{
				subarray.buffer_[i] = buffer_[index + i];
			}

			return subarray;
		}


		/// <summary>
		/// Copies the instance buffer into a Array instance
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			buffer_.CopyTo(array, index);
		}

		/// <summary>
		/// Copies a section of this instance into a ByteArray instance
		/// </summary>
		/// <param name="bytes">The destination</param>
		/// <param name="count">The number of bytes to copy</param>
		/// <param name="fromPos">The index in the calling instance to start the copy from</param>
		/// <param name="toPos">The index in the destination instance to copy the bytes to</param>
		public void CopyInto(ByteArray bytes, int count, int fromPos, int toPos)
		{
			// The destination must already be large enough; it is not resized.
			for(int i = 0; i < count; i++)
			{
				bytes[toPos + i] = buffer_[fromPos + i];
			}
		}


		/// <summary>
		/// Gets an enumerator for this instance
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new Enumerator(buffer_);
		}



		/// <summary>
		/// The enumerator starts before the first byte, so reading Current before MoveNext throws.
		/// A null buffer enumerates as empty.
		/// </summary>
		private class Enumerator : IEnumerator
		{
			private byte[] buffer_;
		

			public Enumerator(byte[] buffer)
			{
				if(buffer != null)
				{
					this.buffer_ = buffer;
				}
				else
				{
					this.buffer_ = new byte[0];
				}
			}


			public object Current
			{
				get
				{
					return buffer_[pos_];
				}
			}

			public void Reset()
			{
				pos_ = -1;
			}

			public bool MoveNext()
			{
				return ++pos_ < buffer_.Length;
			}

			private int pos_ = -1;
		}
	}



    /// <summary>
    /// Provides handy methods for encoding objects that derive from System.ValueType into a ByteArray
    /// </summary>
    public sealed class GeneralEncoder
    {
        /// <summary>
        /// Encodes a System.Net.IPEndPoint instance into a ByteArray instance.
        /// This method only supports IPv4 addresses.
        /// 
        /// The encoding scheme is big-endian based. The first two octets of the returned ByteArray represent
        /// the port number (in range rather than singular bytes) and the last 4 octets represent the IP address. 
        /// 
        /// An exception of type System.ArgumentException is thrown if the end point argument address is not of
        /// IPv4 type.
        /// </summary>
        public static ByteArray EncodeIPEndPoint(IPEndPoint endPoint)
        {
            // The layout is 2 bytes of big-endian port followed by the 4 address bytes in
            // GetAddressBytes order. For example, port 20001 (0x4E21) starts the array with 4E 21.
            ByteArray bytes = new ByteArray(6);

            // The check runs after allocation but before any write, so no partial array is ever
            // returned.
            if(endPoint.Address.AddressFamily != AddressFamily.InterNetwork)
            {
                throw new ArgumentException("only IPv4 address supported");
            }

            byte[] addressBytes = endPoint.Address.GetAddressBytes();
			
            MSBEncoding.NumberToBytes(endPoint.Port, 0, 2, bytes);

			// NOTE: unlike other members of the .NET framework that support Internet Protocol v4,
			// the casting order is reversed on this one
            addressBytes.CopyTo(bytes.Bytes, 2);

            return bytes;
        }

        /// <summary>
        /// Decodes the contents of a ByteArray instance and returns a System.Net.IPEndPoint instance
        /// representing an Internet Protocol v4 address. The contents of the the ByteArray instance
        /// must be encoded in accordance to the original scheme defined by EncodeIPEndPoint(IPEndPoint).
        /// </summary>
        public static IPEndPoint DecodeIPEndPoint(ByteArray buffer)
        {
            // Only the first 6 bytes are read, and any extra bytes are ignored.
            if(buffer.Count < 6)
            {
                throw new ArgumentException("must be at least 6 bytes long", "buffer");
            }
				
            long port;
            // BytesToNumber sign-extends when the top bit is set. For example, port 50000 (C3 50)
            // decodes as -15536.
            MSBEncoding.BytesToNumber(buffer, 0, 2, out port);

			// NOTE: unlike other members of the .NET framework that support Internet Protocol v4,
			// the casting order is reversed on this one
            IPAddress address = new IPAddress(BitConverter.ToUInt32(buffer.Bytes, 2));

            // The ushort cast undoes that sign extension, so -15536 becomes 50000 again.
            return new IPEndPoint(address, (ushort)port);
        }
    }



	/// <summary>
	/// A text encoder for hexadecimal (base-16) strings
	/// </summary>
	public class HexEncoding : PODEncoding
	{
		private static char[] hexMap_ = new char[] {
			'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
		};
		
		
		public override int GetByteCount(char[] chars, int index, int count)
		{
			// Odd lengths round up. For example, 3 hex chars need 2 bytes.
			return (count / 2) + (count % 2);
		}

		public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
		{
			// NOTE: we're in big-endian mode here - the most significant number goes first
			// NOTE: the first byte can be a singular if the string ends with an odd char

			int offset = charCount % 2;
			// With an odd count, the loop starts at 1, so the first char fills the low nibble of
			// the first byte. For example, "ABC" gives 0A BC.
			for(int i = offset; i < charCount + offset; i++)
			{
				// Even positions assign the high nibble and odd positions OR in the low nibble.
				// For an odd count, the first destination byte must therefore already be zero.
				if(i % 2 == 0)
					bytes[byteIndex + (i / 2)] = (byte)(CharToDigit(chars[charIndex + i - offset]) << 4);
				else
					bytes[byteIndex + (i / 2)] |= (byte)CharToDigit(chars[charIndex + i - offset]); 
			}
			
			return ((charCount / 2) + (charCount % 2));
		}



		public override int GetCharCount(byte[] bytes, int index, int count)
		{
			return count * 2;
		}

		public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
		{
			// NOTE: we're in big-endian mode here - the most significant number goes first
			
			for(int i = 0;  i < byteCount; i++)
			{
				// The high nibble is written first. For example, 0x3F gives "3F".
				chars[charIndex + (i * 2)]     = hexMap_[bytes[byteIndex + i] >> 4];
				chars[charIndex + (i * 2) + 1] = hexMap_[bytes[byteIndex + i] & 0x0F];
			}

			return byteCount * 2;
		}
		

		public override int GetMaxByteCount(int charCount)
		{
			return (charCount / 2) + (charCount % 2);
		}
		  
		public override int GetMaxCharCount(int byteCount)
		{
			return byteCount * 2;
		}

		
		/// <summary>
		/// Upper and lower case are both accepted; any other char throws ArgumentException.
		/// </summary>
		private short CharToDigit(char ch)
		{
			if(ch >= '0' && ch <= '9')
				return (short)(ch - '0');
				
			if(ch >= 'A' && ch <= 'F')
				return (short)((ch - 'A') + 10);

			if(ch >= 'a' && ch <= 'f')
				return (short)((ch - 'a') + 10);

			throw new ArgumentException(String.Format("invalid hex character - '{0}'", ch));
		}
	}



    /// <summary>
    /// Provides handy methods for encoding Int64 numbers and fields into ByteArray instances.
    /// </summary>
    public sealed class IntegerEncoder
    {        
        /// <summary>
        /// Encodes an Int64 number into a ByteArray instance
        /// </summary>
        public static ByteArray Encode(Int64 number, int fieldSize)
        {
            // This throws OverflowException when the number does not fit in fieldSize bytes.
            ByteArray array = new ByteArray(fieldSize);
            MSBEncoding.NumberToBytes(number, 0, fieldSize, array);
            return array;
        }

        /// <summary>
        /// Decodes the contents of a ByteArray instance into an Int64 number
        /// </summary>
        public static Int64 Decode(ByteArray buffer, int fieldSize)
        {
            Int64 decoded = 0;
            MSBEncoding.BytesToNumber(buffer, 0, fieldSize, out decoded);

            return decoded;
        }

        private IntegerEncoder()
        {

        }
    }

	
	/// <summary>
	/// Helper class for writing most significant equivalent types into big-endian ByteArray instances. The written ByteArray instances
	/// are referred to a 'generic big-endian equivalents' due to the fact that anything bigger than a byte will need to be byte-swapped
	/// if interfacing with other possibly little-endian systems.
	/// </summary>
	public static class MSBEncoding
	{
		/// <summary>
		/// Writes an Int64 representation of a MSB integer into a ByteArray instance
		/// </summary>
		/// <param name="number">The number to write to the byte array</param>
		/// <param name="index">The ByteArray instance index to start writing to</param>
		/// <param name="fieldSize">The field size to use. If the number parameter does not fit into the field, an exception is thrown</param>
		/// <param name="buffer">The ByteArray instance to write the number into</param>
		public static void NumberToBytes(Int64 number, int index, int fieldSize, ByteArray buffer)
		{
			// NOTE: writes the number in Most Significant format -- the most significant
			// byte shows up in the lowest address (big endian encoding)

			Int64 curval = number;
			// Bytes are written from the last index backwards, so the most significant byte lands
			// at index.
			for(int i = fieldSize - 1; i >= 0; i--)
			{
				byte curbyte = (byte)(curval & 0xFFL);
				curval >>= 8;

				buffer[index + i] = curbyte;
			}

			// Whatever is left after the shifts must be pure sign, either 0 or -1. For example,
			// 300 in a 1-byte field leaves 1 and throws, and -1 leaves -1 and passes. Values such
			// as 200 fit (C8) but decode back as -56.
			if(curval < -1 || curval > 0) // check if all bytes were enough for full representation
			{
				throw new OverflowException("number exceeds field size");
			}
		}

		/// <summary>
		/// Gets the Int64 number out of a given ByteArray instance
		/// </summary>
		/// <param name="buffer">The ByteArray instance containing the encoded number</param>
		/// <param name="index">The index inside the ByteArray instance to start reading from</param> 
		/// <param name="fieldSize">The size of the field containing the number</param>
		/// <param name="number">The decoded number is returned in this variable</param>
		public static void BytesToNumber(ByteArray buffer, int index, int fieldSize, out Int64 number)
		{
			// checks whether the field is already a 'sign byte' so that it does not overflow when extended to
			// the full size of the (int64) number
			if((buffer[index] & 0x80) == 0x80)
			{
				// The accumulator is seeded with the sign so that a negative field stays negative
				// as it is widened to 64 bits.
				number = -1;
			}
			else
			{
				number = 0;
			}

			// NOTE: checking whether the array being unpacked into a long will overflow or not.
			// This checked is performed only if bytes beyond those the size of a long in the source are all
			// so-called significant bytes or they all represent the sign extension of the rest (if
			// the sign is negative). When there are more than 8 bytes, and if they are not all 0x00
			// (if value is positive) or 0xFF (if value is negative), an exception is thrown.
			if(fieldSize > 8)
			{
				for(int i = 0; i < fieldSize - 8; i++)
				{
					if(buffer[i] != (number & 0xFF))
					{
						throw new OverflowException("field too big for long");
					}
				}
			}

			// Each byte is shifted in after the previous ones. For example, 01 2C gives 300.
			for(int i = 0; i < fieldSize; i++)
			{
				byte curbyte = buffer[index + i];
				number <<= 8;
				number |= curbyte;
			}
		}
	}



    /// <summary>
    /// Provides handy methods for encoding strings into ByteArray instances
    /// </summary>
    public sealed class StringEncoder
    {
        /// <summary>
        /// Encodes the contents of a ByteArray instance into a string using a specific encoding scheme.
        /// See hints in the .NET Framework SDK for System.Text.Encoding classes.
        /// </summary>
        public static string Decode(ByteArray buffer, Encoding encoding)
        {
            // NOTE: encoding class takes a whole byte array. for substring encoding, extract
            // the subarray using ByteArray.SubArray method first and then call this method.
            return encoding.GetString(buffer.Bytes);
        }
    }
}
