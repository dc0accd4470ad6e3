/*
 * Holds one ControlData slot per operation in an OperationSet. Slots can be read or replaced one
 * at a time, or all together through ControlString, which packs each slot into one character in
 * operation order. The array length is fixed from the operation set's size at construction.
 */
using System;
using com.miletra.authority.resources;

namespace com.miletra.authority.control {
    /// <summary>
    /// 控制外界访问ControlDataSetMap的实例向量，每条控制数据即是这个向量的一个特定对象，
    /// 可以保证外界可以单个地修改其中某位的值，同时也可以把这条向量当作一个整体状态对待．
    /// 这一切对于使用它的外界对象来说没有任何区别．
    /// 与 ControlData 类有完全不同的逻辑。
    /// </summary>
    public class ControlDataList {
        private ControlData[] controlDatas;

        public readonly OperationSet operations;

        /// <summary>
        /// 按照给出的操作集创建控制数据。
        /// </summary>
        /// <param name="operations"></param>
        public ControlDataList(OperationSet operations) {
            this.operations = operations;
            // Slots start null; getControlData returns null for a slot until it is set, while the
            // ControlString getter packs such a slot as all four flags false.
            controlDatas = new ControlData[operations.Size];
        }

        public int size() {
            return operations.Size;
        }

        public ControlData getControlData(int index) {
            return controlDatas[index];
        }

        public void setControlData(int index, ControlData value) {
            if (value != null) {
                controlDatas[index] = value;
            } else {
                // A null value becomes a new ControlData, so a set slot never holds null.
                controlDatas[index] = new ControlData();
            }
        }

        /// <summary>
        /// 控制数据列表的打包字符串。
        /// 后面的打包字符不够，一律当空处理；
        /// 多余的打包字符被直接丢弃；
        /// 接收 null 值为合法，按空字符串处理。
        /// </summary>
        public String ControlString {
            get {
                char[] cs = new char[operations.Size];
                // The loop uses the array length, which equals operations.Size from construction.
                for (int i = 0; i < controlDatas.Length; i++) {
                    if (controlDatas[i] == null) {
                        cs[i] = ControlDataPacking.getPackedData(false, false, false, false);
                    } else {
                        cs[i] = controlDatas[i].PackedData;
                    }
                }
                return new string(cs);
            }
            set {
                if (value == null) {
                    value = "";
                }
                int len = value.Length;
                // With three operations and value "ab", slots 0 and 1 come from 'a' and 'b' and
                // slot 2 gets a new ControlData; with "abcd", the 'd' is dropped.
                for (int i = 0; i < controlDatas.Length; i++) {
                    if (i < len) {
                        controlDatas[i] = new ControlData(value[i]);
                    } else {
                        controlDatas[i] = new ControlData();
                    }
                }
            }
        }
    }
}
