namespace CaltaFen.ROL.XBRL.InstanceService
{
    /// <summary>
    /// Layout of a primary item's grid: header offsets, size and where the data starts. As 031's
    /// GridInfoBuffer.
    /// </summary>
    class GridInfoBuffer
    {
        public int ColOffset;
        public int RowOffset;
        public int ColCount;
        public int RowCount;
        public int ColStart;
        public int RowStart;

        public string Serialize()
        {
            return ColOffset + ";" + RowOffset + ";" + ColCount + ";" + RowCount + ";" + ColStart + ";" + RowStart;
        }

        /// <summary>
        /// Empty input leaves the fields unchanged.
        /// </summary>
        public void Deserialize(string dataStr)
        {
            if (string.IsNullOrEmpty(dataStr)) return;
            string[] ss = dataStr.Split(';');
            ColOffset = int.Parse(ss[0]);
            RowOffset = int.Parse(ss[1]);
            ColCount = int.Parse(ss[2]);
            RowCount = int.Parse(ss[3]);
            ColStart = int.Parse(ss[4]);
            RowStart = int.Parse(ss[5]);
        }
    }
}
