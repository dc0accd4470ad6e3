/*
 * Keeps an ordered list of LabelItem objects, with lookups by position and by name, INI stream
 * load and save, and a clone that copies every item. Items are saved to sections label0 onward,
 * with the count under general. loadFromStream rebuilds the list in that same order through add
 * and LabelItem.loadFromIni.
 */
using System;
using System.IO;
using JavaWriter = com.miletra.io.JavaWriter;
using System.Collections;
using com.miletra.io.inifile;

namespace com.miletra.grid
{
	/// <summary> 标签格式
	/// 
	/// </summary>
    [Serializable]
	public class LabelItems : System.ICloneable
	{
        public LabelItems()
        {
            list = new ArrayList();
        }

        /// <summary>
        /// The add overloads either create a fresh LabelItem or take a given one, append it or
        /// insert it at index, and return the item so the caller can fill it in.
        /// </summary>
        public LabelItem add()
        {
            LabelItem item = new LabelItem();
            list.Add(item);
            return item;
        }
        public LabelItem add(int index)
        {
            LabelItem item = new LabelItem();
            list.Insert(index, item);
            return item;
        }
        public LabelItem add(LabelItem aItem)
        {
            list.Add(aItem);
            return aItem;
        }
        public LabelItem add(int index, LabelItem aItem)
        {
            list.Insert(index, aItem);
            return aItem;
        }

        public void remove(int index)
        {
            list.RemoveAt(index);
        }

        public void clear()
        {
            list.Clear();
        }

        public int size()
        {
            return list.Count;
        }

        public LabelItem get_Renamed(int index)
        {
            return (LabelItem)list[index];
        }
        /**
         * 共同一位置的标签
         * @param position
         * @return
         */
        public LabelItem[] getLabelsByPos(int position)
        {
            // Returns null, not an empty array, when no label has this position. Matching labels
            // keep their list order.
            LabelItem[] rt = null;
            IList opList = new ArrayList();
            for (int i = 0; i < size(); i++)
            {
                if (get_Renamed(i).Position == position)
                {
                    opList.Add(get_Renamed(i));
                }
            }
            if (opList.Count > 0)
            {
                rt = new LabelItem[opList.Count];
                for (int i = 0; i < opList.Count; i++)
                {
                    rt[i] = (LabelItem)opList[i];
                }
            }
            return rt;
        }

        /// <summary>
        /// Matches names without regard to case by upper-casing both. Returns the first matching
        /// index, or -1 if there is none.
        /// </summary>
        public int indexOfName(String labelName)
        {
            int rt = -1;
            for (int i = 0; i < size(); i++)
            {
                if (get_Renamed(i).Name.ToUpper().Equals(labelName.ToUpper()))
                {
                    rt = i;
                    break;
                }
            }
            return rt;
        }

		private ArrayList list;
		/// <summary>
		/// Clears the list first, so an empty stream gives an empty list. Otherwise it rewinds to
		/// position 0 and reads the count, then label0 up to the label before count.
		/// </summary>
		public void  loadFromStream(System.IO.Stream reader)
		{
			list.Clear();
            if (reader.Length > 0)
            {
                reader.Position = 0;
                StreamIni ini = new StreamIni(reader);
                int count = ini.readInteger("general", "count", 0);
                for (int i = 0; i < count; i++)
                {
                    add().loadFromIni(i, ini);
                }
            }
		}
		/// <summary>
		/// An empty list writes nothing at all, which loadFromStream reads back as an empty list.
		/// The count is written after the items, and update is then called once.
		/// </summary>
		public void  saveToStream(System.IO.Stream writer)
		{
			if (size() > 0)
			{
                StreamIni ini = new StreamIni(writer);
                for (int i = 0; i < size(); i++)
				{
					get_Renamed(i).saveToIni(i, ini);
				}

                    ini.writeInteger("general", "count", this.size());

                ini.update();
			}
		}
		
		/// <summary>
		/// Debug dump to the console: the count first, then each label's ToString.
		/// </summary>
		public void  print()
		{
            System.Console.Out.WriteLine(size());
			for (int i = 0; i < size(); i++)
			{
				System.Console.Out.WriteLine(get_Renamed(i).ToString());
			}
		}


        /// <summary>
        /// Each LabelItem is cloned, and its Font with it, so the copy holds none of the original's
        /// label objects.
        /// </summary>
        public System.Object Clone()
        {
            LabelItems result = (LabelItems)this.MemberwiseClone();
            result.list = new ArrayList(this.list.Count);
            for (int i = 0, n = this.list.Count; i < n; i++)
            {
                result.list.Add(((LabelItem)this.list[i]).Clone());
            }
            return result;
        }


        [STAThread]
        public static void Main(System.String[] args)
        {
		}
	} //LabelItems
}
