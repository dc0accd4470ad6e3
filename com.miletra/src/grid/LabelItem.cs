/*
 * Holds one printed label: a name, an expression, a position code from the POS_ constants, a print
 * scope and a Font. It loads and saves itself in an INI section named after its index in the label
 * list. Clone copies the font too, so a cloned label can change its font without touching the
 * original's.
 */
using System;
using Font = com.miletra.grid.Font;
using StreamIni = com.miletra.io.inifile.StreamIni;
using System.Text;

namespace com.miletra.grid
{
	/// <summary> 单条标签格式
	/// 
	/// </summary>
	public class LabelItem : System.ICloneable
	{
        public Font Font
        {
            get
            {
                return font;
            }

            set
            {
                this.font = value;
            }

        }
        public string Expression
        {
            get
            {
                return this.expression;
            }

            set
            {
                this.expression = value;
            }

        }
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }

        }
        public int Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
            }

        }
        public int PrintScope
        {
            get
            {
                return printScope;
            }

            set
            {
                printScope = value;
            }

        }

        /// <summary>
        /// Position codes: 0 is the main title, 1 to 3 are the top left, center and right slots,
        /// and 4 to 6 are the bottom ones. LabelItems.getLabelsByPos groups labels by these codes.
        /// </summary>
        public const int POS_MAIN_TITLE = 0;//总标题
        public const int POS_TOP_LEFT = 1;
        public const int POS_TOP_CENTER = 2;
        public const int POS_TOP_RIGHT = 3;
        public const int POS_BOTTOM_LEFT = 4;
        public const int POS_BOTTOM_CENTER = 5;
        public const int POS_BOTTOM_RIGHT = 6;

        private Font font;
        private String expression;
        private String name;
        private int position;
        private int printScope;

        /// <summary>
        /// A new label gets its own Font, so Font is not null unless a caller sets it to null
        /// later.
        /// </summary>
        public LabelItem()
        {
            font = new Font();
        }

        /// <summary>
        /// Reads the section named "label" plus the index, so index 2 reads label2. Missing keys
        /// default to an empty name and expression, position and scope 0, a fixed default font
        /// name, size 9, color 9 and style 0.
        /// </summary>
        public void loadFromIni(int index, StreamIni ini)
        {
            String defaultValue = "";
            String key = "label" + Convert.ToString(index);
            name = ini.readString(key, "name", defaultValue);
            this.expression = ini.readString(key, "exp", defaultValue);
            position = ini.readInteger(key, "pos", 0);
            printScope = ini.readInteger(key, "pris", 0);
            font.Name = ini.readString(key, "fontname", "宋体");
            font.Size = ini.readInteger(key, "fontsize", 9);
            font.Color = ini.readInteger(key, "fontcolor", 9);
            font.Stylevalue = ini.readInteger(key, "fontstyle", 0);
        }

        /// <summary>
        /// Writes the same section and keys that loadFromIni reads, so a saved label loads back
        /// unchanged.
        /// </summary>
        public void saveToIni(int index, StreamIni ini)
        {
            String key = "label" + Convert.ToString(index);
            ini.writeString(key, "name", name);
            ini.writeString(key, "exp", this.expression);
            ini.writeInteger(key, "pos", position);
            ini.writeInteger(key, "pris", printScope);
            ini.writeString(key, "fontname", font.Name);
            ini.writeInteger(key, "fontsize", font.Size);
            ini.writeInteger(key, "fontcolor", font.Color);
            ini.writeInteger(key, "fontstyle", font.Stylevalue);
        }

        /// <summary>
        /// The memberwise copy would share the Font, so it is replaced with a clone. The strings
        /// need no copying because they are immutable.
        /// </summary>
        public System.Object Clone()
        {
            LabelItem result = (LabelItem)this.MemberwiseClone();
            result.font = (Font)this.font.Clone();
            return result;
        }

        /// <summary>
        /// Starts from base.ToString(), which is the type name, and then appends the field values.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder(base.ToString());
            buf.Append("name=");
            buf.Append(name);
            buf.Append("; exp=");
            buf.Append(this.expression);
            buf.Append("; pos=");
            buf.Append(position);
            buf.Append("; pris=");
            buf.Append(printScope);
            buf.Append("; font=");
            buf.Append(name);
            return buf.ToString();
        }
    } //LabelItem
}
