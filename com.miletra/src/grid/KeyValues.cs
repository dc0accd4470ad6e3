/*
 * Stores string settings by key in a Hashtable, with boolean and integer views, and saves or loads
 * them in two stream layouts. The binary layout written by saveToStream ends with a four-character
 * signature. loadFromStream reads that signature from the end of the stream to choose between the
 * binary layout and the INI layout handled by loadFromStreamIni.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using JavaWriter = com.miletra.io.JavaWriter;
using JavaReader = com.miletra.io.JavaReader;
using StreamIni = com.miletra.io.inifile.StreamIni;

namespace com.miletra.grid
{
    [Serializable]
    public class KeyValues
    {
        /// <summary>
        /// A missing key reads as an empty string.
        /// </summary>
        public String getValue(String key)
        {
            return keyMaps.ContainsKey(key) ? (String)keyMaps[key] : "";
        }
        /// <summary>
        /// The old entry is removed first, so a null or empty value leaves the key absent instead
        /// of stored.
        /// </summary>
        public void setValue(String key, String value)
        {
            if (keyMaps.ContainsKey(key))
            {
                keyMaps.Remove(key);
            }
            if (value != null && value.Length > 0)
            {
                keyMaps[key] = value;
            }
        }

        /// <summary>
        /// Only the exact string "1" counts as true. setAsBoolean(false) stores "0", so the key
        /// stays present.
        /// </summary>
        public bool getAsBoolean(String key)
        {
            return "1".Equals(getValue(key));
        }
        public void setAsBoolean(String key, bool value)
        {
            setValue(key, value ? "1" : "0");
        }
        /// <summary>
        /// A missing key gives 0. A stored value that is not a number makes int.Parse throw
        /// FormatException.
        /// </summary>
        public int getAsInt(String key)
        {
            String value = getValue(key);
            if (value == null || value.Length == 0)
            {
                return 0;
            }
            else
            {
                return int.Parse(value);
            }
        }
        public void setAsInt(String key, int value)
        {
            setValue(key, Convert.ToString(value));
        }
        public void clear()
        {
            keyMaps.Clear();
        }

        //==========================Ini===========================

        private void loadFromStreamIni(Stream reader)
        {
            keyMaps.Clear();
            if (reader == null || reader.Length == 0)
            {
                return;
            }
            StreamIni myStreamIni = new StreamIni(reader);
            // INI layout: a count in the general section, then keys and values sections that are
            // each indexed "0" to count - 1. Pairs with an empty key or an empty value are
            // skipped.
            int tempKeyCount = myStreamIni.readInteger("general", "count", 0);
            for (int i = 0; i < tempKeyCount; i++)
            {
                String key = myStreamIni.readString("keys", Convert.ToString(i), null);
                String value = myStreamIni.readString("values", Convert.ToString(i), null);
                if (key != null && key.Length > 0 &&
                        value != null && value.Length > 0)
                {
                    keyMaps[key] = value;
                }
            }
        }
        public void saveToStreamIni(Stream writer)
        {
            StreamIni myIni = new StreamIni(writer);
            int tempKeyCount = 0;
            // Entries come out in Hashtable order, not insertion order. The running counter gives
            // the unbroken indexes that the loader expects.
            IDictionaryEnumerator iter = keyMaps.GetEnumerator();
            while (iter.MoveNext())
            {
                String key = (String)iter.Key;
                String value = (String)iter.Value;
                myIni.writeString("keys", Convert.ToString(tempKeyCount), key);
                myIni.writeString("values", Convert.ToString(tempKeyCount), value);
                tempKeyCount++;
            }
            myIni.writeInteger("general", "count", tempKeyCount);
            myIni.update();
        }
        //==========================Block=========================
        private const String GRID_KEY_SIGN = "KEYS";
        private readonly Hashtable keyMaps = new System.Collections.Hashtable();

        public void loadFromStream(JavaReader reader)
        {
            keyMaps.Clear();
            // A stream shorter than 8 bytes leaves the map empty.
            if (reader.BaseStream.Length < 8)
            {
                return;
            }
            // The signature is read from the last four bytes, and then the position is reset to 0
            // so that either layout reads from the start.
            reader.BaseStream.Position = reader.BaseStream.Length - 4;
            String sign = reader.ReadStringData(4);
            reader.BaseStream.Position = 0;
            if ("BINI".Equals(sign))
            {
                this.loadFromStreamIni(reader.BaseStream);
                return;
            }
            else if (GRID_KEY_SIGN.Equals(sign))
            {
                // Binary layout: an int count, then that many size-prefixed key and value strings;
                // the trailing signature is not read. Any signature other than the two known ones
                // leaves the map empty.
                int size = reader.ReadInt32();
                for (int i = 0; i < size; i++)
                {
                    String key = reader.ReadStringBySize();
                    String value = reader.ReadStringBySize();
                    keyMaps[key] = value;
                }
            }
        }
        /// <summary>
        /// Writes the count, then the pairs, then the KEYS signature last, which matches the check
        /// on the end of the stream in loadFromStream.
        /// </summary>
        public void saveToStream(JavaWriter writer)
        {
            writer.Write(keyMaps.Count);
            IDictionaryEnumerator it = keyMaps.GetEnumerator();
            while (it.MoveNext())
            {

                String key = (String)it.Key;
                writer.WriteStringWithSize(key);
                String value = (String)it.Value;
                writer.WriteStringWithSize(value);
            }
            writer.WriteStringData(GRID_KEY_SIGN);
        }
    }
}
