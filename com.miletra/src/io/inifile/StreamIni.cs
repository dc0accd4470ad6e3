/*
 * Builds an ini view over a stream through a StreamIniBuffer and loads its section table as soon
 * as it is constructed. printIni writes every section and key to the console as name=value lines.
 * It descends into nested ini keys and reports stream keys by the byte length read back.
 */
using System;
using System.IO;

namespace com.miletra.io.inifile
{
	/// <summary>
	/// 典型的 Ini 文件.
	/// 通过本身的快速链表模拟 Ini 中的结构.
	/// 用于较小的 Ini 结构, 因为会使用大量已分配的内存.
	/// </summary>
	public class StreamIni : BufferIni
	{
		/// <summary>
		/// 创建访问流的 Ini
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public StreamIni(ReadWriteStream aStream) : base(new StreamIniBuffer(aStream))
		{
			// Loading here means sections and keys are available right after construction, without
			// a separate load call.
			readInfo();
		}

		/// <summary>
		/// 创建访问流的 Ini
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public StreamIni(System.IO.Stream aStream) : this(new ReadWriteStream(aStream))
		{
		}

		/// <summary>
		/// 打印 Ini
		/// </summary>
		/// <param name="ini">Ini
		/// </param>
		/// <param name="ident">键名称
		/// </param>
		public static void printIni(BufferIni ini, string ident)
		{
			System.Console.Out.WriteLine();
			for (int i = 0; i < ini.count(); i++)
			{
				Section sect = ini.get_Renamed(i);
				System.Console.Out.WriteLine(ident + "[" + sect.name() + "]");
				for (int j = 0; j < sect.count(); j++)
				{
					Ident id = sect.get_Renamed(j);
					System.Console.Out.Write(ident + id.name);
					System.Console.Out.Write("=");
					switch (id.type)
					{
						
						case Ident.IdentType_Boolean:  System.Console.Out.Write(sect.readBoolean(id.name, false));
							break;
						
						case Ident.IdentType_Double:  System.Console.Out.Write(sect.readDouble(id.name, 0));
							break;
						
						case Ident.IdentType_Ini:  System.Console.Out.Write("<INI>");
							BufferIni ini2 = sect.readIni(id.name);
							// Nested output uses the prefix doubled, so "  " becomes four spaces
							// and then eight; an empty top-level prefix leaves every level
							// unindented.
							printIni(ini2, ident + ident);
							break;
						
						case Ident.IdentType_Integer:  System.Console.Out.Write(sect.readInteger(id.name, 0));
							break;
						
						case Ident.IdentType_Long:  System.Console.Out.Write(sect.readLong(id.name, 0));
							break;
						
						case Ident.IdentType_Stream:  System.Console.Out.Write("stream");
							try
							{
								// The value is copied into a fresh stream only to print its length
								// after the "stream" marker.
								ReadWriteStream stream = new ReadWriteStream();
								sect.readStream(id.name, stream);
								System.Console.Out.WriteLine(stream.DataStream.Length);
							}
							catch (System.Exception e)
							{
								SupportClass.WriteStackTrace(e, System.Console.Error);
							}
							break;
						
						case Ident.IdentType_String:  System.Console.Out.Write(sect.readString(id.name, ""));
							break;
						
					}
					System.Console.Out.WriteLine();
				}
				// A blank line separates each section from the next.
				System.Console.Out.WriteLine();
			}
		}
	} // class
} // namespace
