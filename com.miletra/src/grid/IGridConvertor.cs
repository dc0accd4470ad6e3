/*
 * Writes or reads a GridData through a text writer or text reader.
 */
using System.IO;

namespace com.miletra.grid
{
    public interface IGridConvertor
    {
        void Write(TextWriter writer);

        void Read(TextReader reader);

        GridData GridData { get; set; }
    }
}
