/*
 * Holds operations in an array whose length is fixed at construction. Slots are filled by index
 * through setOperation, while lookups by id scan every slot through findOperation, so an id need
 * not match its slot and empty slots are skipped. The cover and forbid queries build a new list of
 * ids on each call, and the two control-string methods repeat one packed control character once
 * per slot.
 */
using System.Collections.Generic;
using com.miletra.authority.control;

namespace com.miletra.authority.resources {
    /// <summary>
    /// 操作数组 提供一些基本的操作，方便操作进行访问和查询。
    /// </summary>
    public class OperationSet {
        /// <summary>
        /// 获得操作集当前的大小。
        /// </summary>
        public readonly int Size;
        private readonly Operation[] operations;
        /// <summary>
        /// 构造一个指定大小的操作数组
        /// </summary>
        /// <param name="size">指定数组大小</param>
        public OperationSet(int size) {
            this.Size = size;
            // Slots start null until setOperation fills them, so getOperation returns null for an
            // unfilled slot.
            operations = new Operation[size];
        }

        /// <summary>
        /// 根据下标获得指定的操作。
        /// </summary>
        /// <param name="index">下标位置</param>
        /// <returns>返回找到的操作</returns>
        public Operation getOperation(int index) {
            // An index outside 0 to Size - 1 throws IndexOutOfRangeException; setOperation behaves
            // the same.
            return operations[index];
        }

        /// <summary>
        /// 根据下标指定添加一个新的操作。
        /// </summary>
        /// <param name="index">下标位置</param>
        /// <param name="operation">添加操作</param>
        public void setOperation(int index, Operation operation) {
            operations[index] = operation;
        }

        /// <summary>
        /// 根据给定的操作查找该操作集中是否存在此操作。
        /// </summary>
        /// <param name="operationID">操作标识</param>
        /// <returns>如果存在则返回否则 返回为空</returns>
        public Operation findOperation(int operationID) {
            // Linear scan: with duplicate ids the lowest slot wins, and an unknown id returns
            // null.
            for (int i = 0; i < Size; i++) {
                Operation operation = operations[i];
                if (operation != null && operation.id == operationID) {
                    return operation;
                }
            }
            return null;
        }

        /// <summary>
        /// 获得该操作将会覆盖到的 所有的操作（不包括自身）
        /// </summary>
        /// <param name="operationID">操作</param>
        /// <returns>操作列表</returns>
        public List<int> getAllowCoverOperations(int operationID) {
            // Keeps each covered id only when that id exists in this set, so unknown ids drop out.
            // With ActorOperations, DELETE (2) yields [0, 1].
            List<int> arrayList = new List<int>(0);
            Operation operation = findOperation(operationID);
            if (operation == null) {
                return arrayList;
            }
            for (int i = 0, count = operation.CoverOperationSize; i < count; i++) {
                Operation operationTemp = findOperation(operation.getCoverOperation(i));
                if (operationTemp != null) {
                    arrayList.Add(operationTemp.id);
                }
            }
            return arrayList;
        }

        /// <summary>
        /// 该操作进行权限增加的时候
        /// 以下的操作不可以授权给其他主体
        /// 这个是为了在进行转换为资源授权列表提供防止越权操作。
        /// </summary>
        /// <param name="operationID">操作标识符</param>
        /// <returns>操作列表</returns>
        public List<int> getForbidRemoveOperations(int operationID) {
            List<int> arrayList = new List<int>(0);
            Operation operation = findOperation(operationID);
            if (operation == null) {
                return arrayList;
            }

            // Scans every slot, the operation's own included, for operations whose isSuperOf
            // reports true for operationID; an id absent from the set gives an empty list.
            for (int i = 0; i < Size; i++) {
                Operation oper = operations[i];
                if (oper != null && oper.isSuperOf(operationID)) {
                    arrayList.Add(oper.id);
                }
            }
            return arrayList;
        }

        /// <summary>
        /// 获得该操作集的授权字符串
        /// </summary>
        public string GetOwnerControlString() {
            // One character per slot, so Size 6 gives a six-character string.
            char charValue = ControlData.FullAccess.PackedData;
            return new string(charValue, this.Size); ;
        }

        /// <summary>
        /// 运行自己管理和操作的控制字符串
        /// </summary>
        public string GetCanActControlString() {
            char charValue = ControlData.ActAccess.PackedData;
            return new string(charValue, this.Size); ;
        }
    }
}
