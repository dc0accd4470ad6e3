/*
 * Pairs a key in Name with a display string in Text; ToString returns Text, so a list box shows
 * Text while Name stays available.
 */
namespace CaltaFen.ROL.Client.EntityTree
{
    public class ListBoxItem
    {
        public string Name { get; set; }
        public string Text { get; set; }

        public ListBoxItem() { }

        public ListBoxItem(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
