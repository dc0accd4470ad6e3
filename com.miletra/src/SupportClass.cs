// Helpers the Java-to-C# conversion left calls to (Java semantics the converted code relies on).
// Only the members the project's files call are here.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;

public class SupportClass
{
    /// <summary>Java's unsigned right shift (&gt;&gt;&gt;) on an int.</summary>
    public static int URShift(int number, int bits)
    {
        return (int)((uint)number >> bits);
    }

    /// <summary>Java's unsigned right shift (&gt;&gt;&gt;) on a long.</summary>
    public static long URShift(long number, int bits)
    {
        return (long)((ulong)number >> bits);
    }

    /// <summary>Java's printStackTrace(stream).</summary>
    public static void WriteStackTrace(Exception throwable, System.IO.TextWriter stream)
    {
        stream.Write(throwable.ToString());
        stream.Flush();
    }

    /// <summary>Java's InputStream.read(byte[], int, int): -1 at the end of the stream.</summary>
    public static int ReadInput(System.IO.Stream sourceStream, byte[] target, int start, int count)
    {
        if (target.Length == 0)
            return 0;
        int bytesRead = sourceStream.Read(target, start, count);
        return bytesRead == 0 ? -1 : bytesRead;
    }

    /// <summary>Each byte becomes the char of the same code (ISO-8859-1).</summary>
    public static char[] ToCharArray(byte[] byteArray)
    {
        char[] chars = new char[byteArray.Length];
        for (int i = 0; i < byteArray.Length; i++)
            chars[i] = (char)byteArray[i];
        return chars;
    }

    /// <summary>Each char keeps its low byte (ISO-8859-1).</summary>
    public static byte[] ToByteArray(string sourceString)
    {
        byte[] bytes = new byte[sourceString.Length];
        for (int i = 0; i < sourceString.Length; i++)
            bytes[i] = (byte)sourceString[i];
        return bytes;
    }

    private static System.Collections.Generic.IEnumerable<FieldInfo> SerializedFields(object obj)
    {
        for (Type type = obj.GetType(); type != null && type != typeof(object); type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsNotSerialized)
                    yield return field;
            }
        }
    }

    /// <summary>Java's defaultWriteObject: every field not marked NonSerialized.</summary>
    public static void DefaultWriteObject(SerializationInfo info, StreamingContext context, object instance)
    {
        foreach (FieldInfo field in SerializedFields(instance))
            info.AddValue(field.DeclaringType.FullName + "." + field.Name, field.GetValue(instance), field.FieldType);
    }

    /// <summary>Java's defaultReadObject: restores what DefaultWriteObject wrote.</summary>
    public static void DefaultReadObject(SerializationInfo info, StreamingContext context, object instance)
    {
        foreach (FieldInfo field in SerializedFields(instance))
            field.SetValue(instance, info.GetValue(field.DeclaringType.FullName + "." + field.Name, field.FieldType));
    }

    /// <summary>Java's Stack over an IList: the top is the last element.</summary>
    public class StackSupport
    {
        public static object Pop(ArrayList stack)
        {
            object obj = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            return obj;
        }
    }

    /// <summary>Java's Collection.toArray(T[]): a new array of the given array's element type.</summary>
    public class ICollectionSupport
    {
        public static object[] ToArray(ICollection c, object[] objects)
        {
            object[] result = (object[])Array.CreateInstance(objects.GetType().GetElementType(), c.Count);
            c.CopyTo(result, 0);
            return result;
        }
    }

    /// <summary>Java's ArrayList.ensureCapacity.</summary>
    public class IListSupport
    {
        public static void EnsureCapacity(ArrayList list, int capacity)
        {
            if (list.Capacity < capacity)
                list.Capacity = capacity;
        }
    }

    /// <summary>Java's StringTokenizer: tokens between any of the delimiter chars, empty tokens skipped.</summary>
    public class Tokenizer
    {
        private readonly string source;
        private readonly string delimiters;
        private int position;

        public Tokenizer(string source, string delimiters)
        {
            this.source = source;
            this.delimiters = delimiters;
        }

        private void SkipDelimiters()
        {
            while (position < source.Length && delimiters.IndexOf(source[position]) >= 0)
                position++;
        }

        public bool HasMoreTokens()
        {
            SkipDelimiters();
            return position < source.Length;
        }

        public string NextToken()
        {
            SkipDelimiters();
            if (position >= source.Length)
                throw new ArgumentOutOfRangeException("position", "No more tokens");
            int start = position;
            while (position < source.Length && delimiters.IndexOf(source[position]) < 0)
                position++;
            return source.Substring(start, position - start);
        }
    }

    /// <summary>Java's DecimalFormat as used here: grouping and fraction digit limits.</summary>
    [Serializable]
    public class TextNumberFormat
    {
        private int maxFractionDigits = 3;
        private int minFractionDigits = 0;
        private int minIntegerDigits = 1;

        public bool GroupingUsed { get; set; }

        public TextNumberFormat()
        {
            GroupingUsed = true;
        }

        public static TextNumberFormat getTextNumberInstance()
        {
            return new TextNumberFormat();
        }

        /// <summary>The integer part is padded with leading zeros to this many digits.</summary>
        public void setMinimumIntegerDigits(int newValue)
        {
            minIntegerDigits = newValue;
        }

        public void setMaximumFractionDigits(int newValue)
        {
            maxFractionDigits = newValue;
            if (minFractionDigits > newValue)
                minFractionDigits = newValue;
        }

        public void setMinimumFractionDigits(int newValue)
        {
            minFractionDigits = newValue;
            if (maxFractionDigits < newValue)
                maxFractionDigits = newValue;
        }

        public string FormatDouble(double number)
        {
            string integerPart = new string('0', System.Math.Max(minIntegerDigits, 1));
            if (GroupingUsed)
                integerPart = "#," + integerPart;
            string pattern = integerPart;
            if (maxFractionDigits > 0)
                pattern += "." + new string('0', minFractionDigits) + new string('#', maxFractionDigits - minFractionDigits);
            return number.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
