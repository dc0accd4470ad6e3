/*
 * Checks SequencialList removal and appending around index 1024, and key lookup in a sorted
 * SortList.
 */
using com.miletra.lists;
using Xunit;

namespace com.miletra.Tests
{
    public class ListsTests
    {
        [Fact]
        public void SequencialListRemovesAcrossNodes()
        {
            SequencialList list = new SequencialList();
            for (int i = 0; i < 1025; i++) list.Add(i);
            // Items after the removed one shift down by one, so 1023 and 1024 now sit at 1022 and
            // 1023, and the next Add lands at 1024.
            list.RemoveAt(1022);
            Assert.Equal(1023, list[1022]);
            Assert.Equal(1024, list[1023]);

            list.Add("x");
            Assert.Equal("x", list[1024]);

            list = new SequencialList();
            for (int i = 0; i < 2048; i++) list.Add(i);
            list.RemoveAt(0);
            Assert.Equal(2047, list.Count);
            // After the first of 2048 items is removed, every value sits one index lower, on both
            // sides of index 1024.
            Assert.Equal(1024, list[1023]);
            Assert.Equal(2047, list[2046]);
        }

        [Fact]
        public void FindAscFindsAnExistingKeyWhateverItsIdenty()
        {
            SortList list = new SortList();
            list.addItem("c", 7);
            list.addItem("a", 3);
            list.addItem("b", 5);
            list.sort(false);

            Assert.Equal(1, list.findAsc("b"));
            // b is at index 1 of a, b, c. The missing bb would go at index 2, and -3 is the
            // bitwise complement of 2.
            Assert.Equal(-3, list.findAsc("bb"));
        }
    }
}
