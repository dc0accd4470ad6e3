/*
 * Reads FileData entries lazily from a stream through FileDataStream and caches each one as it is
 * read. Find and the FileDatas sequence both check the cache first, then pull further entries
 * until a match or until ReadFileData returns null. After that null the stream is not read again.
 * Both share the cache and the _canRead flag, so entries read by one are seen by the other.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace com.miletra.io {
    public class FileDataAccess {
        private readonly List<FileData> _fileDatas;
        private readonly FileDataStream _stream ;
        #region ---构建---
        public FileDataAccess( byte[] data ) : this( new MemoryStream(data,0,data.Length) ) { }
        public FileDataAccess( byte[] data, int offset, int length ) : this( new MemoryStream(data,offset,length) ) { }
        public FileDataAccess( Stream stream ) { 
            _stream = new FileDataStream(stream) ;
            _fileDatas = new List<FileData>(4) ;
            _canRead = true ;
        }
        #endregion
        #region ---元素查找---
        /// <summary>
        /// Cleared on the first null from ReadFileData, which marks the end of the stream for every
        /// later call.
        /// </summary>
        bool _canRead = false ;
        public FileData Find( string name ) {
            foreach(FileData fd in _fileDatas) {
                if( fd.Name == name ) return fd ;
            }
            while( _canRead ) {
                FileData fileData = _stream.ReadFileData() ;
                if( fileData == null ) {
                    _canRead = false ;
                    break ;
                }
                _fileDatas.Add(fileData) ;
                // Entries read before the match stay cached, so a later Find for them returns
                // without touching the stream.
                if( fileData.Name == name ) return fileData ;
            }
            return null ;
        }
        #endregion
        public IEnumerable<FileData> FileDatas {
            get {
                foreach(FileData fd in _fileDatas) {
                    yield return fd ;
                }
                FileData fileData = null ;
                while( _canRead ) {
                    fileData = _stream.ReadFileData() ;
                    if( fileData == null ) {
                        _canRead = false ;
                        break ;
                    }
                    _fileDatas.Add(fileData) ;
                    yield return fileData ;
                }
            }
        }
    }
}
