/*
 * Chains DataReaders into a singly linked list read as one boolean AND, so several tests evaluate
 * as a single reader. Each link holds one reader in OwnItem and the rest in NextItem; readData
 * recurses down the links.
 */
namespace com.miletra.expression.common {
    /// <summary>
    /// 针对布尔值的数据获取类,当然最终的作用目的是能够实现将n个测试拼接起来的需求,这样能够实现将n+1个calledMethodExecutor指令改为一个BoolDataReaderLink类型
    /// 随后从栈中每次pop一个元素即可,省略了原来调用多次calledMethodExecutor的类型
    /// </summary>
    public class BoolDataReaderLink : DataReader {
        public BoolDataReaderLink(DataReader item) {
            OwnItem = item;
        }

        /// <summary>
        /// 布尔类型Reader的持有者,当前项如果依据真假判断来继续应该左结合的班德类型执行器是否能够继续BoolDataReader的返回值收的影响
        /// </summary>
        public DataReader OwnItem { get; private set; }

        /// <summary>
        /// 连接的下一项目,这儿的下一项目应该是和当前的myItem并列的项目,但是当我的myItem为任何值时都不需要继续执行后面项目的时候
        /// 则直接返回相应的值即可
        /// </summary>
        public BoolDataReaderLink NextItem { get; private set; }

        /// <summary>
        /// A null reader is ignored; otherwise the chain is walked to its tail, so appending costs
        /// time proportional to its length.
        /// </summary>
        public void AddLink(DataReader next) {
            if (next == null)
                return;
            var inst = this;
            while (inst.NextItem != null) {
                inst = inst.NextItem;
            }
            inst.NextItem = new BoolDataReaderLink(next);
        }


        #region DataReader 成员

        public int DataType {
            get { return 4; }
        }

        public data.AbstractData readData() {
            // The last link returns its reader's data unchanged rather than converted to a bool.
            if (NextItem == null) {
                return OwnItem.readData();
            }

            // && short-circuits: for A true, B false, C, C is never read and the result is false.
            var result = OwnItem.readData().AsBool && NextItem.readData().AsBool;
            return data.AbstractData.valueOf(result);
        }

        #endregion
    }
}
