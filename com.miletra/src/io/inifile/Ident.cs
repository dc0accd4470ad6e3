namespace com.miletra.io.inifile
{
	public class Ident
	{
		/// <summary>
		/// These type codes are stored as one byte in the header. Changing a value changes how
		/// existing data is read.
		/// </summary>
		public const byte IdentType_Boolean = 1;
		public const byte IdentType_Double  = 3;
		public const byte IdentType_Ini     = 7;
		public const byte IdentType_Integer = 2;
		public const byte IdentType_Long    = 4;
		public const byte IdentType_Stream  = 6;
		public const byte IdentType_String  = 5;

		/// <summary>
		/// 子 ini
		/// </summary>
		public BufferIni child;

		/// <summary>
		/// 名称
		/// </summary>
		public string name;

		/// <summary>
		/// 数据位置
		/// </summary>
		public int position;

		/// <summary>
		/// 类型
		/// </summary>
		public byte type;
	}
}
