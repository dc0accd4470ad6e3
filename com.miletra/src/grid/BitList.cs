/*
 * Growable list of bits packed eight per byte, lowest bit first, with bulk insert and delete that
 * shift later bits. Count grows the byte array as needed but never shrinks it, and reads outside
 * the current count return false rather than failing. Saving writes just enough bytes to cover the
 * count, and loading takes a byte length, so a reloaded list's count is rounded up to a multiple
 * of eight.
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{
	
	[System.Serializable]
    public class BitList
	{
		/// <summary> 位列表中每个位的默认值 </summary>
		private readonly bool defaultValue;
		
		/// <summary> 包含所有位的字节数组 </summary>
		private byte[] bits;
		
		
		private int count_Renamed_Field;
		
		
		public BitList(bool dftValue)
		{
			bits = null;
			count_Renamed_Field = 0;
			defaultValue = dftValue;
		}
		
		
		/// <summary>
		/// Negative values are ignored; growing reallocates to (value - 1) / 8 + 1 bytes, e.g. 9
		/// bits need 2 bytes, and copies the old bytes, while shrinking only lowers the count.
		/// </summary>
		private int Count
		{
			set
			{
				if (value >= 0)
				{
					int byteSize = (bits == null)?0:bits.Length;
					if (byteSize * 8 >= value)
					{
						this.count_Renamed_Field = value;
						return ;
					}
					else
					{
						byteSize = (value - 1) / 8 + 1;
						if (bits != null)
						{
							byte[] buff = new byte[byteSize];
							System.Array.Copy(bits, 0, buff, 0, bits.Length);
							this.bits = buff;
						}
						else
						{
							this.bits = new byte[byteSize];
						}
						this.count_Renamed_Field = value;
					}
				}
			}
			
		}
		
		
		public void  add(bool value)
		{
			// Grows first so that set_Renamed writes into the new last slot.
			Count = count() + 1;
			set_Renamed(count_Renamed_Field - 1, value);
		}
		
		
		public bool get_Renamed(int index)
		{
			if (index >= 0 && index < count_Renamed_Field)
			{
				// Index 10 lands in byte 1, bit 2.
				int i = index / 8;
				int j = index % 8;
				return ((bits[i] >> j) & 1) > 0 ? true : false;
			}
			return false;
		}

        public void set_Renamed(int index, bool value)
        {
            // Writing past the end first extends the list to index + 1.
            if (count_Renamed_Field <= index)
            {
                Count = index + 1;
            }

            int i = index / 8;
            int j = index % 8;
            if (value)
            {
                bits[i] = (byte)(bits[i] | (1 << j));
            }
            else
            {
                bits[i] = (byte)(bits[i] & ~(1 << j));
            }
        }

        public void insert(int index, int insCount)
        {
            if (index >= 0 && index <= count_Renamed_Field)
            {
                Count = count_Renamed_Field + insCount;
                // Copies from the top down so no bit is overwritten before it moves; e.g.
                // inserting 2 default bits d at index 1 in [a,b,c] gives [a,d,d,b,c].
                for (int i = count_Renamed_Field - 1; i >= index + insCount; i--)
                {
                    set_Renamed(i, get_Renamed(i - insCount));
                }
                for (int i = index; i < index + insCount; i++)
                {
                    set_Renamed(i, defaultValue);
                }
            }
        }

        public void insert(int index, int insCount, bool value)
        {
            if (index >= 0 && index <= count_Renamed_Field)
            {
                Count = count_Renamed_Field + insCount;
                for (int i = count_Renamed_Field - 1; i >= index + insCount; i--)
                {
                    set_Renamed(i, get_Renamed(i - insCount));
                }
                for (int i = index; i < index + insCount; i++)
                {
                    set_Renamed(i, value);
                }
            }
        }
		
		public void  delete(int index, int delCount)
		{
			if (index >= 0 && index < count_Renamed_Field)
			{
				// A count running past the end is clipped, so deleting from index through the end
				// is allowed.
				if (index + delCount > count_Renamed_Field)
				{
					delCount = count_Renamed_Field - index;
				}
				// Shifts the remaining bits down before the count is lowered.
				for (int i = index; i < count_Renamed_Field - delCount; i++)
				{
					set_Renamed(i, get_Renamed(i + delCount));
				}
				this.Count = count_Renamed_Field - delCount;
			}
		}
		
		public int count()
		{
			return count_Renamed_Field;
		}
		
		public void  saveToStream(JavaWriter writer)
		{
			if (this.count() > 0)
			{
				// Writes only the bytes that hold counted bits, e.g. 9 bits write 2 bytes.
				writer.Write(bits, 0, (count() - 1) / 8 + 1);
			}
		}
		
		public void  loadFromStream(JavaReader reader, int size)
		{
			if (size > 0)
			{
				this.bits = new byte[size];
				reader.Read(bits, 0, size);
				// The count becomes every bit of the loaded bytes, e.g. 2 bytes give 16 bits.
				this.count_Renamed_Field = size * 8;
			}
			else
			{
				this.bits = null;
				this.count_Renamed_Field = 0;
			}
		}
	}
}
