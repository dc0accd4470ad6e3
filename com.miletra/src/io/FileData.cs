/*
 * Holds one named entry that cannot be changed after construction: a name, an info string, and a
 * slice of a byte buffer given by offset and size. It can be converted to a dictionary holding the
 * name, info and size.
 */
using System.Collections.Generic;

namespace com.miletra.io {
    public class FileData {
        private readonly string _name ;
        public string Name {
            get { return _name; }
        }
        private readonly string _info ;
        public string Info {
            get { return _info; }
        }
        private readonly int _size ;
        public int Size {
            get { return _size; }
        }
        private readonly int _offset ;
        public int Offset {
            get { return _offset; }
        }
        private readonly byte[] _data;
        public byte[] Data {
            get { return _data; }
        }
        /// <summary>
        /// Covers the whole array, so 10 bytes give offset 0 and size 10. data must not be null,
        /// because data.Length is read before the other constructor runs.
        /// </summary>
        public FileData( string name, string info, byte[] data ): this(name,info,data,0, data.Length) { }
        public FileData( string name, string info, byte[] data, int offset, int size ) { 
            _name = name ;
            _info = info ;
            _data = data ;
            _offset= offset ;
            _size = size ;
        }
        /// <summary>
        /// The dictionary holds only Name, Info and Size, so Offset and Data are left out, and a
        /// null FileData converts to null.
        /// </summary>
        public static implicit operator Dictionary<string,object>( FileData fileData ) {
            if( fileData != null ) {
                Dictionary<string,object> result = new Dictionary<string,object>() ;
                result["Name"] = fileData._name;
                result["Info"] = fileData._info;
                result["Size"] = fileData._size;
                return result ;
            }
            return null ;
        }
    }
}
