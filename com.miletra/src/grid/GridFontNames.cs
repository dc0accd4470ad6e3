/*
 * Keeps a fixed-capacity table of font names in which each name's position serves as its index.
 * addFont returns an existing index or appends the name, and getFont and indexOfFont look names
 * up. saveToStream writes the count followed by the names, the same order that loadFromStream
 * reads back.
 */
namespace com.miletra.grid
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class GridFontNames : ICloneable
    {
        public GridFontNames(System.Int32 maxCount)
        {
            names = new System.String[maxCount];
            _count = 0;
        }

        public System.Object Clone()
        {
            try
            {
                // The copy keeps the same capacity and the same string references in a new array,
                // so later adds to either object do not affect the other.
                GridFontNames result = new GridFontNames(names.Length);
                for (System.Int32 i = 0; i < names.Length; i++)
                {
                    result.names[i] = names[i];
                }
                result._count = _count;
                return result;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        public System.Int32 count()
        {
            return _count;
        }

        public System.Int32 addFont(System.String fontName)
        {
            for (System.Int32 i = 0; i < _count; i++)
                if (names[i].Equals(fontName))
                    return i;
            // When the table is full, the new name overwrites slot 0. For example, with capacity 2
            // holding A and B, adding C returns 0, index 0 now means C, and the count stays 2.
            if (_count < names.Length)
            {
                names[_count] = fontName;
                _count++;
                return _count - 1;
            }
            else
            {
                names[0] = fontName;
                return 0;
            }
        }

        public System.String getFont(System.Int32 index)
        {
            // An out-of-range index gives an empty string rather than null or an exception.
            if (index < 0 || index >= _count)
                return "";
            return names[index];
        }

        public System.Int32 indexOfFont(System.String fontName)
        {
            for (System.Int32 i = 0; i < _count; i++)
                if (names[i].Equals(fontName))
                    return i;
            return  - 1;
        }

        public void  loadFromStream(com.miletra.io.JavaReader reader)
        {
            // The stored count must not exceed the capacity given to the constructor, because the
            // names are written into the existing array.
            _count = reader.ReadInt32();
            for (System.Int32 i = 0; i < _count; i++)
            {
                System.Byte tempLen = (System.Byte) reader.ReadByte();
                System.Int32 sLen = tempLen < 0?127 + System.Math.Abs((short)tempLen):tempLen;//长度要为实际需要无符号数
                names[i] = reader.ReadStringData(sLen);
            }
        }

        public void  saveToStream(com.miletra.io.JavaWriter writer)
        {
            writer.Write(_count);
            for (System.Int32 i = 0; i < _count; i++)
            {
                System.String curL = names[i];
                writer.WriteStringDataB(curL);
            }
        }

        private System.Int32 _count;

        private System.String[] names;
    }
}
