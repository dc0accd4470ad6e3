/*
 * Defines the six actor operations, ids 0 to 5, each stored at the slot equal to its id in a
 * six-slot OperationSet. WRITE covers READ, DELETE covers READ and WRITE, ADMIN covers MEMBER;
 * READ, MEMBER and LOG cover nothing.
 */
using com.miletra.authority.resources;

namespace com.miletra.authority.impl.actors {
    public class ActorOperations : OperationSet {
        /// <summary>
        /// Size 6 must stay at least the largest id plus one, or setOperation throws.
        /// </summary>
        public ActorOperations() : base(6) {
            this.setOperation(OPER_READ, new Operation(OPER_READ, "读取", null));
            this.setOperation(OPER_WRITE, new Operation(OPER_WRITE, "修改", new int[] { OPER_READ }));
            this.setOperation(OPER_DELETE, new Operation(OPER_DELETE, "删除", new int[] { OPER_READ, OPER_WRITE }));
            this.setOperation(OPER_MEMBER, new Operation(OPER_MEMBER, "成员管理", null));
            this.setOperation(OPER_ADMIN, new Operation(OPER_ADMIN, "权限设置", new int[] { OPER_MEMBER }));
            this.setOperation(OPER_LOG, new Operation(OPER_LOG, "审核", null));
        }

        public const int OPER_READ = 0;
        public const int OPER_WRITE = 1;
        public const int OPER_DELETE = 2;
        public const int OPER_MEMBER = 3;
        public const int OPER_ADMIN = 4;
        public const int OPER_LOG = 5;
    }
}
