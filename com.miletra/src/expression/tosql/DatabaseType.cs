/*
 * Defines integer codes for database kinds and static helpers that write SQL pieces into a
 * StringBuilder. The pieces are identifiers quoted when needed, string literal contents with
 * single quotes doubled, and a SUBSTR fragment around a node's own SQL.
 */
using System;
using System.Linq;
using System.Text;

namespace com.miletra.expression.tosql {
    using Node = com.miletra.expression.nodes.Node;

    public class DatabaseType {
        /**
         * 不可识别的数据库类型
         */
        public const int Unknown = 0;
        /**
         * Oracle
         */
        public const int Oracle = 1;
        /**
         * SQL Server
         */
        public const int SQLServer = 2;
        /**
         * DB2
         */
        public const int DB2 = 3;

        /**
         * MySQL
         */
        public const int MySQL = 4;

        /**
         * DM（达梦）
         */
        public const int DM = 5;

        // Names the formula files of other versions use for the same codes.
        public const int ORACLE = Oracle;
        public const int TYPE_ORACLE = Oracle;
        public const int dtOracle = Oracle;
        public const int SQLSERVER = SQLServer;
        public const int MYSQL = MySQL;

        /**
         * 输出数据库对象名称，必要时加引号
         * 
         * @param databaseType 数据库类型
         * @param sqlBuffer 输出缓冲
         * @param objectName 输出对象名称
         */
        public static void appendSQLObject(int databaseType, StringBuilder sqlBuffer, string objectName) {
            // A name containing '.' is written as given. Otherwise quotes are added when the first
            // character is not an ASCII letter, or a later character is below '0'. So "my_table"
            // stays bare, while "1abc" and "a b" are quoted.
            bool isCaseSensitive = false;
            char ch;
            if (objectName.IndexOf('.') < 0) {
                // Reads the first character, so a name without a dot must not be empty.
                ch = objectName[0];
                isCaseSensitive = (ch < 'A' || ch > 'Z') && (ch < 'a' || ch > 'z');
                if (!isCaseSensitive) {
                    for (int i = 1, size = objectName.Length; i < size; i++) {
                        ch = objectName[i];
                        if (ch < '0') { //小于数字的特殊字符则启用引号
                            isCaseSensitive = true;
                            break;
                        }
                    }
                }
            }
            char quote = '"';
            if (isCaseSensitive) { //如果以非字母开头或者包含特殊字符则加引号
                sqlBuffer.Append(quote);
            }
            sqlBuffer.Append(objectName);
            if (isCaseSensitive) {
                sqlBuffer.Append(quote);
            }
        }

        /// <summary>
        /// Writes only the literal's contents with each single quote doubled, so "O'K" becomes
        /// "O''K"; the caller supplies the enclosing quotes, and null writes nothing.
        /// </summary>
        public static void appendSQLString(int databaseType, StringBuilder sqlBuffer, string strData) {
            char quote = '\'';
            if (strData != null) {
                // Without quotes the text is appended in one piece.
                if (strData.IndexOf(quote) < 0) {
                    sqlBuffer.Append(strData);
                } else {
                    for (int i = 0, size = strData.Length; i < size; i++) {
                        char ch = strData[i];
                        sqlBuffer.Append(ch);
                        if (ch == quote) { //遇到单引号则重复一次
                            sqlBuffer.Append(ch);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the node's SQL, generated with the same database code and flags, as " (
        /// SUBSTR(&lt;node&gt;,0,1)) "; a null node writes nothing.
        /// </summary>
        public static void appendInListSubStrSqlStr(int databaseType, StringBuilder sqlBuffer, Node seekingNode, bool useNvlCalc, bool isAssign) {
            if (seekingNode != null) {
                sqlBuffer.Append(" ( SUBSTR(");
                seekingNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(",0,1)) ");
            }
        }
    }
}
