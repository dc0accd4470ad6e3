/*
 * Provides a StreamIni backed by a new, empty ReadWriteStream, plus a console dump of any
 * BufferIni. printIni walks sections and keys in list order, reads each value through its Section
 * by key name, and recurses into nested ini keys.
 */
using System;

namespace com.miletra.io.inifile
{
	/// <summary>
	/// 典型的 Ini 文件.
	/// 通过内存流存放数据, 模拟文件的操作方式.
	/// </summary>
	public class MemStreamIni : StreamIni
	{
		/// <summary>
		/// 创建访问流的 Ini
		/// </summary>
		public MemStreamIni() : base(new ReadWriteStream())
		{
		}

		/// <summary>
		/// 打印 Ini
		/// </summary>
		/// <param name="ini">Ini
		/// </param>
		/// <param name="level">级别
		/// </param>
		public static void  printIni(BufferIni ini, string level)
		{
			for (int i = 0; i < ini.count(); i++)
			{
				Section sect = ini.get_Renamed(i);
				System.Console.Out.WriteLine(level + "[" + sect.name() + "]");
				string valueText = "";
				for (int j = 0; j < sect.count(); j++)
				{
					Ident id = sect.get_Renamed(j);
					switch (id.type)
					{
						
						// Each read falls back to false, 0 or an empty string if the key lookup
						// fails.
						case Ident.IdentType_Boolean:  valueText = (sect.readBoolean(id.name, false))?"true":"false";
							break;
						
						case Ident.IdentType_Double:  double t = sect.readDouble(id.name, 0);
							valueText = t.ToString();
							break;
						
						// Nested ini keys print "*" here; their contents follow below, indented
						// four more spaces than the key line.
						case Ident.IdentType_Ini:  valueText = "*";
							break;
						
						case Ident.IdentType_Integer:  valueText = System.Convert.ToString(sect.readInteger(id.name, 0));
							break;
						
						case Ident.IdentType_Long:  valueText = System.Convert.ToString(sect.readLong(id.name, 0));
							break;
						
						// Stream keys show only a placeholder; their data is not read.
						case Ident.IdentType_Stream:  valueText = "Stream";
							break;
						
						case Ident.IdentType_String:  valueText = sect.readString(id.name, "");
							break;
						
					}
					System.Console.Out.WriteLine(level + "  " + id.name + " = " + valueText);
					if (id.type == Ident.IdentType_Ini)
					{
						printIni(sect.readIni(id.name), level + "    ");
					}
				}
			}
		}
	} // class
} // namespace
