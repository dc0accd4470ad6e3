namespace com.miletra.io.inifile
{
	/// <summary>
	/// Storage behind BufferIni, which keeps a header area and a data area. The read and write
	/// counts nest, so only the outermost operation moves the position.
	/// </summary>
	public abstract class IniBuffer
	{
		/// <summary>
		/// 读记数
		/// </summary>
		private int readCount = 0;

		/// <summary>
		/// 写记数
		/// </summary>
		private int writeCount = 0;

		/// <summary>
		/// 检查是否为空
		/// </summary>
		/// <returns> 真,假
		/// </returns>
		public bool verify()
		{
			// Returns whether the entry can be opened for reading.
			return (gotoEntry(true));
		}

		/// <summary>
		/// 开始写入
		/// </summary>
		public void  beginWrite()
		{
			// Only the first beginWrite positions at the cursor. Nested calls continue from the
			// current position.
			if (writeCount == 0)
			{
				gotoCursor();
			}
			writeCount++;
		}

		/// <summary>
		/// 是否正在写入
		/// </summary>
		/// <returns> 写入标志
		/// </returns>
		public bool writeing()
		{
			return (writeCount > 0);
		}

		/// <summary>
		/// 结束写入
		/// </summary>
		public void  endWrite()
		{
			// Every call must pair with a beginWrite. The count has no lower limit.
			writeCount--;
		}

		/// <summary>
		/// 开始读入
		/// </summary>
		public void  beginRead()
		{
			// Unlike beginWrite, this does not reposition. BufferIni.readInfo opens the entry
			// itself before calling this.
			readCount++;
		}

		/// <summary>
		/// 是否正在读入
		/// </summary>
		/// <returns> 读入标志
		/// </returns>
		public bool reading()
		{
			return (readCount > 0);
		}

		/// <summary>
		/// 结束读入
		/// </summary>
		public void  endRead()
		{
			// Every call must pair with a beginRead. The count has no lower limit.
			readCount--;
		}

		/// <summary>
		/// 打开指向的项
		/// </summary>
		/// <returns> 项索引
		/// </returns>
		public abstract int Entry
		{
			get;

		}

		/// <summary>
		/// 输出项缓存的数据
		/// </summary>
		public abstract void writeEntry();

		/// <summary>
		/// 打开指向的项
		/// </summary>
		/// <param name="isRead">是否是只读
		/// </param>
		/// <returns> 项索引
		/// </returns>
		public abstract bool gotoEntry(bool isRead);

		/// <summary>
		/// 打开最后读写的项
		/// </summary>
		public abstract void gotoCursor();

		/// <summary>
		/// 输出表头布尔
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoBoolean(bool value);

		/// <summary>
		/// 输出表头浮点
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoDouble(double value);

		/// <summary>
		/// 输出表头整数
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoInteger(int value);

		/// <summary>
		/// 输出表头整数
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoLong(long value);

		/// <summary>
		/// 输出表头字符串
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoString(string value);

		/// <summary>
		/// 输出表头字节
		/// </summary>
		/// <param name="value">数值
		/// </param>
		public abstract void writeInfoByte(byte value);

		/// <summary>
		/// 输入表头布尔
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract bool readInfoBoolean();

		/// <summary>
		/// 输入表头浮点
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract double readInfoDouble();

		/// <summary>
		/// 输入表头整数
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract int readInfoInteger();

		/// <summary>
		/// 输入表头整数
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract long readInfoLong();

		/// <summary>
		/// 输入表头字符串
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract string readInfoString();

		/// <summary>
		/// 输入表头字节
		/// </summary>
		/// <returns> 数值
		/// </returns>
		public abstract byte readInfoByte();

		/// <summary>
		/// 输出布尔
		/// </summary>
		/// <param name="value">数值
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeBoolean(bool value);

		/// <summary>
		/// 输出浮点
		/// </summary>
		/// <param name="value">数值
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeDouble(double value);

		/// <summary>
		/// 输出整数
		/// </summary>
		/// <param name="value">数值
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeInteger(int value);

		/// <summary>
		/// 输出整数
		/// </summary>
		/// <param name="value">数值
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeLong(long value);

		/// <summary>
		/// 输出字符串
		/// </summary>
		/// <param name="value">数值
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeString(string value);

		/// <summary>
		/// 输入布尔
		/// </summary>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <returns> 数值
		/// </returns>
		public abstract bool readBoolean(int position);

		/// <summary>
		/// 输入浮点
		/// </summary>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <returns> 数值
		/// </returns>
		public abstract double readDouble(int position);

		/// <summary>
		/// 输入整数
		/// </summary>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <returns> 数值
		/// </returns>
		public abstract int readInteger(int position);

		/// <summary>
		/// 输入整数
		/// </summary>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <returns> 数值
		/// </returns>
		public abstract long readLong(int position);

		/// <summary>
		/// 输入字符串
		/// </summary>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <returns> 数值
		/// </returns>
		public abstract string readString(int position);

		/// <summary>
		/// 输出流
		/// </summary>
		/// <param name="aStream">数据源
		/// </param>
		/// <param name="size">数据的大小
		/// </param>
		/// <returns> 数值存放的位置
		/// </returns>
		public abstract int writeStream(ReadWriteStream aStream, int size);

		/// <summary>
		/// 输入流
		/// </summary>
		/// <param name="aStream">数据目
		/// </param>
		/// <param name="position">数值存放的位置
		/// </param>
		/// <param name="size">数据的大小
		/// </param>
		public abstract void readStream(ReadWriteStream aStream, int position, int size);

		/// <summary>
		/// 从流中加载
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public abstract void  loadFromStream(ReadWriteStream aStream);

		/// <summary>
		/// 存储到流中
		/// </summary>
		/// <param name="aStream">流
		/// </param>
		public abstract void  saveToStream(ReadWriteStream aStream);

		/// <summary>
		/// 重置数据
		/// </summary>
		public abstract void Reset();

		/// <summary>
		/// 从文件中加载
		/// </summary>
		/// <param name="fileName">文件名
		/// </param>
        public void loadFromFile(string fileName) {
            // The whole file is read into an in-memory stream before parsing.
            ReadWriteStream aStream = new ReadWriteStream();
				aStream.loadFromFile(fileName);
                loadFromStream(aStream);
        }

		/// <summary>
		/// 存储到文件中
		/// </summary>
		/// <param name="fileName">文件名
		/// </param>
        public void saveToFile(string fileName) {
            ReadWriteStream aStream = new ReadWriteStream();
			// The data is serialized into memory first and written to the file only after
			// saveToStream returns.
			saveToStream(aStream);
			aStream.saveToFile(fileName);
        }
	}
}
