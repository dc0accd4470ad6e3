/*
 * Describes one operation by its id and title, plus the ids of the other operations it covers. A
 * null cover array behaves like an empty one for CoverOperationSize and isSuperOf. isSuperOf
 * answers by a linear scan of that array for a matching id.
 */
namespace com.miletra.authority.resources
{
    /// <summary>
    /// 操作定义。操作定义是一个资源类别所具有的行为，一般包括：EXIST，VIEW,UPDATE，DELETE等。该结构在同一类别的资源中具有唯一性。
    /// <blockquote>除了这些常用的操作规则之外，系统还允许用户定义其他的非常规操作，这种操作规定可以覆盖EXIST、VIEW、UPDATE和DELETE等常用的操作：
    /// <ul>
    ///     <li> VIEW vs SEE ：当一个用户选择VIEW操作时，如果VIEW是SEE的覆盖操作，那么只要用户对一个资源具有SEE操作则就可以查看该资源内容。但是，反过来当用户选中SEE操作时，则只有他具有VIEW操作资源时才可以看见该资源 </li>
    ///     <li> EXIST :适用与方案，EXIST是所有操作的隐含规则。没有EXIST权限，绝不能OPEN某个资源 </li>
    /// </ul> 
    /// </blockquote>
    /// </summary>
    /// <remarks>注意：操作不需要从该结构派生，一般直接使用该类即可</remarks>
    //-- 该类不能被继承 --
    public sealed class Operation
    {
        public readonly int id;
        public readonly string title;
        private int[] coverOperations;

        public Operation(int id, string title, int[] coverOperations)
        {
            this.id = id;
            this.title = title;
            this.coverOperations = coverOperations;
        }

        /// <summary>
        /// 本操作所覆盖的操作个数
        /// </summary>
        public int CoverOperationSize
        {
            get
            {
                if (coverOperations == null)
                {
                    return 0;
                }
                return coverOperations.Length;
            }
        }

        /// <summary>
        /// With a null array every index returns 0, so that result cannot be told from a real
        /// covered id 0. Otherwise an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public int getCoverOperation(int index)
        {
            if (coverOperations == null)
            {
                return 0;
            }
            return coverOperations[index];
        }

        /// <summary>
        /// 查询某个操作是否被该操作覆盖。
        /// </summary>
        /// <param name="operationID">操作标识</param>
        /// <returns>true---被覆盖</returns>
        public bool isSuperOf(int operationID)
        {
            // Example: with covers {2, 5}, isSuperOf(5) is true and isSuperOf(3) is false. An
            // operation covers itself only if its own id is in the array.
            if (coverOperations != null)
            {
                for (int cnt = 0; cnt < coverOperations.Length; cnt++)
                {
                    if (coverOperations[cnt] == operationID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
