/*
 * Writes leveled log lines to the console and, once IniLogger has opened a file, also to a
 * time-stamped log file in a directory, all through one lazily created shared instance. The static
 * ERROR, WARN, IMPORTANT, INFO and DEBUG helpers and the *Log helpers forward to the instance
 * WriteLog overloads. Those overloads lock the instance and call IsEnabledFor, which rolls over to
 * a new file when the line counter reaches its limit and then tests the global level, before
 * writing. IniLogger must run before anything reaches a file: it applies settings, prunes old
 * files through CleannpLogFile, picks or continues a file through GetLogFileName and opens the
 * writer. Before that, and after UnInitLogger, output goes to the console only.
 */
using System;
using System.Text;
using System.IO;
using CaltaFen.XBRL.Common;
namespace CaltaFen.XBRL.Common
{
    /// <summary>
    /// 日志系统操作封装类
    /// </summary>
    public sealed class Logger
    {
        /// <summary>
        /// These initializers copy the Defalut values once, when the single instance is built;
        /// after that, Defalut values reach the fields only when the IniLogger overloads pass them
        /// or fall back to them.
        /// </summary>
        private LogMode m_LogMode = Defalut.LogControlMode;  /// 日志管理模式
        private string m_DirName = Defalut.LogPath;  /// 日志文件的目录名
        private int m_FileMaxCount = Defalut.FILEMAXCOUNT;   /// 日志文件的最大数量
        /// <summary>
        /// IniLogger reads this value when deciding whether the existing file chosen by
        /// GetLogFileName is full or can be continued.
        /// </summary>
        private int m_FileLinesMaxCount = Defalut.FILELINESMAXCOUNT;
        private string m_FilePrefix = Defalut.FileName;   /// 文件名前缀
        private Level m_GlobalLevel = Defalut.LogLevel; /// 缺省的全局事件登记级别
        private string m_LogTimeFormat = Defalut.LogTimeFormat; // 控制台时间格式化字符串
        private string m_FileNameFormat = Defalut.FileNameFormat;  // 日志文件名格式化
        private string m_FilePostfix = Defalut.FilePostfix;  // 日志文件的后缀
        /// <summary>
        /// Created lazily by Instance; m_LockObject guards only that creation.
        /// </summary>
        private static Logger m_Instance = null;
        /// <summary>
        /// Null until IniLogger succeeds, and null again after UnInitLogger; file writes are
        /// skipped while it is null, but console output still happens.
        /// </summary>
        private StreamWriter m_StreamWriter;  // 流文件句柄
        /// <summary>
        /// Counts lines in the current file. When IniLogger continues an existing file, the count
        /// starts from that file's line count. It is reset to 0 whenever a new file is started, and
        /// error lines from the WriteLog catch blocks are counted too.
        /// </summary>
        private int m_CurLines = 0;
        private string m_FullFileName = "";  // 当前日志文件全路径名
        private static object m_LockObject = new object();
       
        /// <summary>
        /// 缺省的初始化参数类
        /// </summary>
        public struct Defalut
        {
            public const int    FILEMAXCOUNT = 1000;   // 日志文件的最大数量
            public const int    FILELINESMAXCOUNT = 4000;   // 一个文件的最大行数
            /// <summary>
            /// "_yyyyMMddHHmmss" formats to an underscore plus 14 digits, exactly 15 characters, so
            /// the Substring calls using this length keep the whole stamp; a custom FileNameFormat
            /// yielding fewer than 15 characters makes those calls throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public const int    FILENAMEFORMATLENGHT = 15;  // 命名时间格式化长度
            /// <summary>
            /// These are static and not readonly, so assigning them changes the defaults seen by
            /// every later IniLogger call that reads them.
            /// </summary>
            public static string LogTimeFormat = "yyyy-MM-dd HH:mm:ss.fff"; // 控制台时间格式化字符串        
            public static string LogPath = "Log";  /// 系统日志文件的存储目录
            public static string FileName = "NoName";
            public static string FileNameFormat = "_yyyyMMddHHmmss";  // 日志文件名格式化
            public static string FilePostfix = ".Log";  // 文件后缀名
            public static Level LogLevel = Level.INFO;
            /// <summary>
            /// The default combines three flags; IniLogger and GetLogFileName test each flag with a
            /// bitwise AND, so any subset can be passed.
            /// </summary>
            public static LogMode LogControlMode = LogMode.FileCountLimited | LogMode.LinesCountLimited
                                                        | LogMode.Append;
        }

        /// <summary>
        /// 访问单例属性
        /// </summary>
        public static Logger Instance
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test keeps two threads that both saw null from each building one.
            get
            {
                if (m_Instance == null)
                {
                    lock (m_LockObject)
                    {
                        if (m_Instance == null)
                            m_Instance = new Logger();
                    }
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// IsEnabledFor reads this property on every write, so changing it turns line-limit
        /// rollover on or off from the next message.
        /// </summary>
        public LogMode LogControlMode
        {
            get
            {
                return m_LogMode;
            }
            set
            {
                m_LogMode = value;
            }
        }

        /// <summary>
        /// Changing DirName, FilePrefix, FileNameFormat or FilePostfix here does not reopen the
        /// current file; the new values apply at the next IniLogger call or rollover, both of which
        /// build the file name from these fields.
        /// </summary>
        public string DirName
        {
            get
            {
                return m_DirName;
            }
            set
            {
                m_DirName = value;
            }
        }

        public int FileMaxCount
        {
            get
            {
                return m_FileMaxCount;
            }
            set
            {
                m_FileMaxCount = value;
            }
        }

        public int FileLinesMaxCount
        {
            get
            {
                return m_FileLinesMaxCount;
            }
            set
            {
                m_FileLinesMaxCount = value;
            }
        }

        public string FilePrefix
        {
            get
            {
                return m_FilePrefix;
            }
            set
            {
                m_FilePrefix = value;
            }
        }

        /// <summary>
        /// IsEnabledFor compares this level with each message's level, so a change applies from the
        /// next write.
        /// </summary>
        public Level GlobalLevel
        {
            get
            {
                return m_GlobalLevel;
            }
            set
            {
                m_GlobalLevel = value;
            }
        }

        /// <summary>
        /// Setting this only replaces the stored string; the open writer keeps writing to its file
        /// until IniLogger or a rollover reassigns both.
        /// </summary>
        public string FullFileName
        {
            get
            {
                return m_FullFileName;
            }
            set
            {
                m_FullFileName = value;
            }
        }

        public string LogTimeFormat
        {
            get
            {
                return m_LogTimeFormat;
            }
            set
            {
                m_LogTimeFormat = value;
            }
        }

        public string FileNameFormat
        {
            get
            {
                return m_FileNameFormat;
            }
            set
            {
                m_FileNameFormat = value;
            }
        }

        public string FilePostfix
        {
            get
            {
                return m_FilePostfix;
            }
            set
            {
                m_FilePostfix = value;
            }
        }

        /// <summary>
        /// Private, so the only instance is the one Instance creates.
        /// </summary>
        private Logger()
        {

        }

        /// <summary>
        /// 采用缺省事件登记级别初始化日志模块
        /// </summary>
        public bool IniLogger(string dirName, string fileName)
        {

            // Passes Level.ALL rather than Defalut.LogLevel; the three-argument overload then
            // fills every other setting from Defalut.
            return IniLogger(Level.ALL, dirName, fileName);
        }

        /// <summary>
        /// 采用指定的事件登记级别初始化日志模块
        /// </summary>
        public bool IniLogger(Level level, string dirName, string fileName)
        {
            return IniLogger(level, dirName, fileName, Logger.Defalut.FilePostfix,
                            Logger.Defalut.FileNameFormat, Logger.Defalut.FILEMAXCOUNT,
                            Logger.Defalut.FILELINESMAXCOUNT, Logger.Defalut.LogControlMode);
        }
        /// <summary>
        /// 根据指定参数初始化日志模块
        /// </summary>
        /// <param name="level">事件登记级别</param>
        /// <param name="dirName">日志存储目录名</param>
        /// <param name="filePrefix">文件名前缀</param>
        /// <param name="filePostfix">文件名后缀扩展名</param>
        /// <param name="fileMaxCount">允许保存日志文件最大数量</param>
        /// <param name="fileMaxLinesCount">日志文件中的最大记录数</param>
        /// <param name="logControlMode">日志管理模式</param>
        public bool IniLogger(Level level, string dirName, string filePrefix, string filePostfix,
                            string fileFormat, int fileMaxCount, int fileMaxLinesCount,
                            LogMode logControlMode)
        {
            // Any exception from pruning, directory creation, naming or opening the writer lands
            // in the catch, which returns false. Settings already assigned stay assigned, and an
            // earlier writer stays open if the failure comes before it is closed.
            try
            {

                if (Logger.m_Instance == null)
                    return false;
                m_CurLines = 0;
                m_GlobalLevel = level;
               
                // Null or empty strings keep the field's current value, while non-positive counts
                // fall back to the Defalut constants, so callers can pass "" or 0.
                if (!string.IsNullOrEmpty(dirName))
                    m_DirName = dirName;

                if (!string.IsNullOrEmpty(filePrefix))
                    m_FilePrefix = filePrefix;
                
                if (!string.IsNullOrEmpty(filePostfix))
                    m_FilePostfix = filePostfix;

                if (!string.IsNullOrEmpty(fileFormat))
                    m_FileNameFormat = fileFormat;
                
                if (fileMaxLinesCount <= 0)
                    m_FileLinesMaxCount = Defalut.FILELINESMAXCOUNT;
                else
                    m_FileLinesMaxCount = fileMaxLinesCount;
                
                m_LogMode = logControlMode;
                
                if (fileMaxCount <= 0)
                    m_FileMaxCount = Defalut.FILEMAXCOUNT;
                else
                    m_FileMaxCount = fileMaxCount;

                // Pruning runs before the new file is created, so it counts only files already on
                // disk; for example, with fileMaxCount 1000 and 1003 matching files, three are
                // deleted.
                if ((logControlMode & LogMode.FileCountLimited) == LogMode.FileCountLimited)
                    CleannpLogFile(m_DirName, m_FilePrefix, m_FilePostfix, m_FileMaxCount);
                
                // The non-Append branch below builds a path without creating the directory, so the
                // directory must exist before the writer opens it.
                if (!Directory.Exists(m_DirName))
                    Directory.CreateDirectory(m_DirName);

                if ((logControlMode & LogMode.Append) == LogMode.Append)
                {

                    // Append mode may reuse an existing file; GetLogFileName returns that file's
                    // path and, through ref, its current line count, so rollover continues from
                    // there.
                    m_FullFileName = GetLogFileName(m_DirName, m_FilePrefix, m_FilePostfix,
                                m_FileNameFormat, m_FileLinesMaxCount, m_LogMode, Defalut.FILENAMEFORMATLENGHT,
                                ref m_CurLines);
                }
                else
                    m_FullFileName = (m_DirName + Path.DirectorySeparatorChar + m_FilePrefix
                            + DateTime.Now.ToString(m_FileNameFormat).Substring(0, Defalut.FILENAMEFORMATLENGHT)
                            + m_FilePostfix).Replace("\\\\", "\\");
                
                // Closing the previous writer releases its file handle before another is opened,
                // so IniLogger can be called again to switch files.
                if (m_StreamWriter != null)
                {
                    m_StreamWriter.Close();
                    m_StreamWriter = null;
                }
                // With append set to true, an existing file of the same name, such as one built
                // twice within the same second, is extended rather than overwritten; AutoFlush
                // sends every WriteLine to disk at once.
                m_StreamWriter = new StreamWriter(m_FullFileName, true, Encoding.Default);
                m_StreamWriter.AutoFlush = true;

            }
            catch (Exception ex)
            {
                // The error line is written only if a writer is still open; otherwise the false
                // return is the only report of the failure.
                if (m_StreamWriter != null)
                    m_StreamWriter.WriteLine("{0,-10}:[{1}] Owner: Log Method: IniLogger Content: {2} Remark:",
                                            Level.ERROR.ToString(),
                                            System.DateTime.Now.ToString(m_LogTimeFormat), ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置日志管理级别
        /// </summary>
        public bool SetLoggerLevel(Level level)
        {
            // Always returns true; the new level applies from the next IsEnabledFor call.
            m_GlobalLevel = level;
           
            return true;
        }

        /// <summary>
        ///     解除日志目录初始化
        /// </summary>
        public void UnInitLogger()
        {
            // Prunes old files whether or not FileCountLimited is set, then closes the writer so
            // that later messages reach only the console.
            CleannpLogFile(m_DirName, m_FilePrefix, m_FilePostfix, m_FileMaxCount);


            if (m_StreamWriter != null)
            {
                m_StreamWriter.Close();
                m_StreamWriter = null;
            }
        }

        /// <summary>
        /// 清除过多的日志文件       
        /// </summary>  
        public void CleannpLogFile(string dirName, string filePrefix, string fileExtName, int fileMaxCount)
        {
            // A missing directory leaves nothing to prune. The pattern matches prefix, any text,
            // then extension, so other files in the directory are not touched.
            if (Directory.Exists(dirName))
            {
                DirectoryInfo workDir = new DirectoryInfo(dirName);

                FileInfo[] files = workDir.GetFiles(filePrefix + "*" + fileExtName);

                // Files are sorted by LoggerHelper.QuickSort only when their count exceeds the
                // limit; the first fileMaxCount entries in that order are kept and every later one
                // is deleted.
                if (files.Length > fileMaxCount)
                {
                    LoggerHelper.QuickSort(files, 0, files.Length - 1);
                    for (int i = fileMaxCount; i < files.Length; i++)
                        files[i].Delete();
                }
            }
        }

        /// <summary>
        ///     生成日志文件的名称
        /// </summary>
        public string GetLogFileName(string dirName, string filePrefix, string fileExtName, string fileNameFormat,
                                        int fileLinesMaxCount, LogMode logControlMode, int fileNameFormatLength, ref int curLines)
        {
            // Returns the path to write to and sets curLines to the number of lines already in
            // that file; a newly built name always gets 0.
            string fileName = string.Empty;

            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);

            if (Directory.Exists(dirName))
            {
                // Without LinesCountLimited, a new time-stamped name is used every time, so
                // existing files are never continued.
                if ((logControlMode & LogMode.LinesCountLimited) == LogMode.LinesCountLimited)
                {
                    DirectoryInfo workDir = new DirectoryInfo(dirName);

                    FileInfo[] files = workDir.GetFiles(filePrefix + "*" + fileExtName);

                    if (files.Length == 0)
                    {
                        fileName = (dirName + Path.DirectorySeparatorChar + filePrefix
                                    + System.DateTime.Now.ToString(fileNameFormat).Substring(0, fileNameFormatLength)
                                    + fileExtName).Replace("\\\\", "\\");
                        curLines = 0;
                    }
                    else
                    {
                        // The first file in LoggerHelper.QuickSort order is the candidate to
                        // continue, and its lines are counted by reading it to the end.
                        LoggerHelper.QuickSort(files, 0, files.Length - 1);
                        fileName = files[0].FullName;
                        curLines = GetFileLines(fileName);
                        // A full file is not reopened: with a limit of 4000 and 4000 lines found,
                        // a new name is built and curLines restarts at 0.
                        if (curLines >= fileLinesMaxCount)
                        {
                            fileName = (dirName + Path.DirectorySeparatorChar + filePrefix
                                        + System.DateTime.Now.ToString(fileNameFormat).Substring(0, fileNameFormatLength)
                                        + fileExtName).Replace("\\\\", "\\");
                            curLines = 0;
                        }

                    }
                }
                else
                {
                    fileName = (dirName + Path.DirectorySeparatorChar + filePrefix
                                        + System.DateTime.Now.ToString(fileNameFormat).Substring(0, fileNameFormatLength)
                                        + fileExtName).Replace("\\\\", "\\");
                    curLines = 0;
                }
            }
            return fileName;
        }

     

        /// <summary>
        ///     取得文件的行数
        /// </summary>
        public int GetFileLines(string fileName)
        {
            // Counts lines by reading to the end of the file, so an empty file gives 0. A missing
            // file makes the StreamReader constructor throw, and when called from IniLogger that
            // exception ends in its catch and a false return.
            int fileLines = 0;
            using (StreamReader aStream = new StreamReader(fileName))
            {
                while (aStream.ReadLine() != null)
                    fileLines++;
            }
            return fileLines;
        }


        /*******************************************************
         * 以下为调用的简易操作方式方法
         */ 

        /// <summary>
        ///     ERROR事件登记 -- 简易操作方式
        /// </summary>
        public static void ErrorLog(string content)
        {
            // Every static helper goes through Instance, so it can be called before IniLogger;
            // until a file is opened, it writes only to the console.
            Instance.WriteLog(Level.ERROR, content);
        }

        /// <summary>
        ///     ERROR事件登记 -- 简易操作方式
        /// </summary>
        public static void ErrorLog(string owner, string method, string content, string remark)
        {
            Instance.WriteLog(Level.ERROR, owner, method, content, remark);
        }

        /// <summary>
        ///     IMPORTANT事件登记 -- 简易操作方式
        /// </summary>
        public static void ImportantLog(string content)
        {
            Instance.WriteLog(Level.IMPORTANT, content);
        }

        /// <summary>
        ///     IMPORTANT事件登记 -- 简易操作方式
        /// </summary>
        public static void ImportantLog(string owner, string method, string content, string remark)
        {
            Instance.WriteLog(Level.IMPORTANT, owner, method, content, remark);
        }


        /// <summary>
        ///     DEBUG事件登记 -- 简易操作方式
        /// </summary>
        public static void DebugLog(string content)
        {
            Instance.WriteLog(Level.DEBUG, content);
        }

        /// <summary>
        ///     DEBUG事件登记 -- 简易操作方式
        /// </summary>
        public static void DebugLog(string owner, string method, string content, string remark)
        {
            Instance.WriteLog(Level.DEBUG, owner, method, content, remark);
        }

        /// <summary>
        ///     INFO事件登记 -- 简易操作方式
        /// </summary>
        public static void InfoLog(string content)
        {
            Instance.WriteLog(Level.INFO, content);
        }

        /// <summary>
        ///     INFO事件登记 -- 简易操作方式
        /// </summary>
        public static void InfoLog(string owner, string method, string content, string remark)
        {
            Instance.WriteLog(Level.INFO, owner, method, content, remark);
        }

        /// <summary>
        ///     按指定级别事件登记 -- 简易操作方式
        /// </summary>
        public static void InfoLog(Level level, string owner, string method, string content, string remark)
        {
            // Only Error, Warning, Important and Information are mapped; any other level is written
            // as DEBUG.
            switch (level.GetLevel())
            {
                case LogLevel.Error:
                    Instance.WriteLog(Level.ERROR, owner, method, content, remark);
                    break;
                case LogLevel.Warning:
                    Instance.WriteLog(Level.WARN, owner, method, content, remark);
                    break;
                case LogLevel.Important:
                    Instance.WriteLog(Level.IMPORTANT, owner, method, content, remark);
                    break;
                case LogLevel.Information:
                    Instance.WriteLog(Level.INFO, owner, method, content, remark);
                    break;
                default:
                    Instance.WriteLog(Level.DEBUG, owner, method, content, remark);
                    break;
            }
        }

        /// <summary>
        ///     基本方法，输出日志（基本无格式输出）
        /// </summary>
        public void WriteLog(Level level, string content)
        {

            // Locking the instance serialises rollover, the line counter and the writer across
            // threads; the other two WriteLog overloads take the same lock.
            lock (this)
            {
                try
                {
                    // IsEnabledFor with true may close the current file and open a new one before
                    // testing the level, so rollover happens even when this message is filtered
                    // out.
                    if (IsEnabledFor(level, true))
                    {
                        // The console line and the file line each call DateTime.Now separately, so
                        // their timestamps can differ slightly.
                        Console.WriteLine("{0,-10}:[{1}] {2}",
                                    level.ToString(),
                                    System.DateTime.Now.ToString(m_LogTimeFormat), content);

                        if (m_StreamWriter != null)
                        {

                            m_StreamWriter.WriteLine("{0,-10}:[{1}] {2}",
                                        level.ToString(),
                                        System.DateTime.Now.ToString(m_LogTimeFormat), content);
                            m_CurLines++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure, such as an invalid time format, is written as an ERROR line to
                    // the file and counted instead of being rethrown.
                    if (m_StreamWriter != null)
                    {
                        m_StreamWriter.WriteLine("{0,-10}:[{1}] Owner: Logger Method: WriteLog Content: {2} Remark:",
                                                Level.ERROR.ToString(),
                                                System.DateTime.Now.ToString(m_LogTimeFormat), ex.Message);
                        m_CurLines++;
                    }
                }
            }
        }
        /// <summary>
        ///     重载，基本方法，格式化输出日志格式（各个内容限定格式化输出）
        /// </summary>
        /// <param name="level">级别</param>
        /// <param name="format">格式字符串</param>
        /// <param name="args">格式化参数序列</param>
        public void WriteLog(Level level, string format, params object[] args)
        {
            lock (this)
            {
                try
                {
                    if (IsEnabledFor(level, true))
                    {

                        // This overload writes no timestamp, only the level padded to 10
                        // characters followed by the formatted text. A placeholder index beyond
                        // args throws FormatException, which the catch handles.
                        Console.WriteLine(string.Format("{0,-10}:", level.ToString())
                                        + string.Format(format, args));
                        if (m_StreamWriter != null)
                        {
                            // string.Format runs again here, once for each output.
                            m_StreamWriter.WriteLine(string.Format("{0,-10}:", level.ToString())
                                                    + string.Format(format, args));
                            m_CurLines++;
                        }

                    }
                }
                catch (Exception ex)
                {
                    if (m_StreamWriter != null)
                    {
                        m_StreamWriter.WriteLine("{0,-10}:[{1}] Owner: Logger Method: WriteLog Content: {2} Remark:",
                                                    Level.ERROR.ToString(),
                                                    System.DateTime.Now.ToString(m_LogTimeFormat), ex.Message);
                        m_CurLines++;
                    }
                }
            }
        }

        /// <summary>
        ///     重载，向日志系统登记指定级别的系统事件(格式预先定义好)
        /// </summary>
        public void WriteLog(Level level, string owner, string method, string content, string remark)
        {
            lock (this)
            {
                try
                {
                    if (IsEnabledFor(level, true))
                    {
                        Console.WriteLine("{0,-10}:[{1}]  Owner: {2} Method: {3} Content: {4} Remark: {5}",
                                        level.ToString(),
                                        DateTime.Now.ToString(m_LogTimeFormat),
                                        owner, method, content, remark);
                        if (m_StreamWriter != null)
                        {
                            m_StreamWriter.WriteLine("{0,-10}:[{1}]  Owner: {2} Method: {3} Content: {4} Remark: {5}",
                                        level.ToString(),
                                        DateTime.Now.ToString(m_LogTimeFormat),
                                        owner, method, content, remark);
                            m_CurLines++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (m_StreamWriter != null)
                    {
                        // Unlike the error lines of the other two overloads, this one has no level
                        // prefix.
                        m_StreamWriter.WriteLine(
                                         "[{0}] Owner: Logger Method: WriteLog Content: {1}"
                                         + " Remark:"
                                         , System.DateTime.Now.ToString(m_LogTimeFormat), ex.Message);
                        m_CurLines++;
                    }
                }
            }
        }

        /// <summary>
        ///     检查当前的记录级别是否高于全局的设置级别
        /// </summary>
        public bool IsEnabledFor(Level level)
        {
            // Tests the level without rollover; the WriteLog overloads use the two-argument form
            // instead.
            if (m_GlobalLevel.IsGreaterOrEqual(level))
                return true;
            else
                return false;
        }

        /// <summary>
        ///     检查当前的记录级别是否高于全局的设置级别，超出最大行数时切换日志文件
        /// </summary>
        public bool IsEnabledFor(Level level, bool isExtend)
        {
            // Rollover is considered only when isExtend is true and LinesCountLimited is set, and
            // it is checked before the level test.
            if (isExtend && (LogControlMode & LogMode.LinesCountLimited) == LogMode.LinesCountLimited)
                if (this.m_CurLines >= Logger.Defalut.FILELINESMAXCOUNT)
                {
                    // The name is stamped to the second, so a rollover within the same second in
                    // which the current file was named reopens that same file in append mode.
                    m_FullFileName = (m_DirName + Path.DirectorySeparatorChar + m_FilePrefix
                           + DateTime.Now.ToString(m_FileNameFormat).Substring(0, Defalut.FILENAMEFORMATLENGHT)
                           + m_FilePostfix).Replace("\\\\", "\\");
                    if (m_StreamWriter != null)
                    {
                        m_StreamWriter.Close();
                        m_StreamWriter = null;
                    }
                    m_StreamWriter = new StreamWriter(m_FullFileName, true, Encoding.Default);
                    m_StreamWriter.AutoFlush = true;
                    m_CurLines = 0;
                }

            if (m_GlobalLevel.IsGreaterOrEqual(level))
                return true;
            else
                return false;

        }

        /*******************************************************
         * 以下为调用的简易操作方式方法
         */

        /// <summary>
        ///     ERROR事件登记 -- 简易操作方式
        /// </summary>
        public static void ERROR(string content)
        {
            Instance.WriteLog(Level.ERROR, content);
        }

        /// <summary>
        ///     ERROR事件登记 -- 简易操作方式
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public static void ERROR(string format, params object[] args)
        {
            // A call with four string arguments binds to the owner/method/content/remarks overload
            // rather than this format overload, and a single string binds to the one-parameter
            // overload.
            Instance.WriteLog(Level.ERROR, format, args);
        }

        /// <summary>
        ///     ERROR事件登记 -- 简易操作方式
        /// </summary>
        public static void ERROR(string owner, string method, string content, string remarks)
        {
            Instance.WriteLog(Level.ERROR, owner, method, content, remarks);
        }

        /// <summary>
        ///     WARN事件登记 -- 简易操作方式
        /// </summary>
        public static void WARN(string content)
        {
            Instance.WriteLog(Level.WARN, content);
        }

        /// <summary>
        ///     WARN事件登记 -- 简易操作方式
        /// </summary>
        public static void WARN(string format, params object[] args)
        {
            Instance.WriteLog(Level.WARN, format, args);
        }

        /// <summary>
        ///     WARN事件登记 -- 简易操作方式
        /// </summary>
        public static void WARN(string owner, string method, string content, string remarks)
        {
            Instance.WriteLog(Level.WARN, owner, method, content, remarks);
        }

        /// <summary>
        ///     IMPORTANT事件登记 -- 简易操作方式
        /// </summary>
        public static void IMPORTANT(string content)
        {
            Instance.WriteLog(Level.IMPORTANT, content);
        }

        /// <summary>
        ///     IMPORTANT事件登记 -- 简易操作方式
        /// </summary>
        public static void IMPORTANT(string format, params object[] args)
        {
            Instance.WriteLog(Level.IMPORTANT, format, args);
        }

        /// <summary>
        ///     IMPORTANT事件登记 -- 简易操作方式
        /// </summary>
        public static void IMPORTANT(string owner, string method, string content, string remarks)
        {
            Instance.WriteLog(Level.IMPORTANT, owner, method, content, remarks);
        }


        /// <summary>
        ///     INFO事件登记 -- 简易操作方式
        /// </summary>
        public static void INFO(string content)
        {
            Instance.WriteLog(Level.INFO, content);
        }

        /// <summary>
        ///     INFO事件登记 -- 简易操作方式
        /// </summary>
        public static void INFO(string format, params object[] args)
        {
            Instance.WriteLog(Level.INFO, format, args);
        }

        /// <summary>
        ///     INFO事件登记 -- 简易操作方式
        /// </summary>
        public static void INFO(string owner, string method, string content, string remarks)
        {
            Instance.WriteLog(Level.INFO, owner, method, content, remarks);
        }


        /// <summary>
        ///     DEBUG事件登记 -- 简易操作方式
        /// </summary>
        public static void DEBUG(string content)
        {
            Instance.WriteLog(Level.DEBUG, content);
        }

        /// <summary>
        ///     DEBUG事件登记 -- 简易操作方式
        /// </summary>
        public static void DEBUG(string format, params object[] args)
        {
            Instance.WriteLog(Level.DEBUG, format, args);
        }

        /// <summary>
        ///     DEBUG事件登记 -- 简易操作方式
        /// </summary>
        public static void  DEBUG(string owner, string method, string content, string remarks)
        {
            Instance.WriteLog(Level.DEBUG, owner, method, content, remarks);
        }

    }
}
