using com.miletra.expression.data;

namespace com.miletra.expression.common {
    /// <summary>
    /// 该类型表示一个空的值与名称关联提供程序
    /// </summary>
    public sealed class EmptyNameValueProvider : INameValueProvider {
        /// <summary>
        /// 表示空的<see cref="EmptyNameValueProvider"/>实例
        /// </summary>
        public static readonly EmptyNameValueProvider Instance = new EmptyNameValueProvider();

        /// <summary>
        /// 创建<see cref="EmptyNameValueProvider"/>类型的新实例
        /// </summary>
        private EmptyNameValueProvider() {
        }

        #region INameValueProvider 成员

        /// <summary>
        /// 获得元素的数量
        /// </summary>
        public int Count {
            // Always empty, so every index and name lookup below throws instead of returning null.
            get { return 0; }
        }

        /// <summary>
        /// 返回内部指定的名称的描述
        /// </summary>
        /// <param name="index">操作数的索引</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <para>集内不包含任何元素，任何索引都无效。</para>
        /// </exception>
        public string GetName(int index) {
            throw new System.ArgumentOutOfRangeException("index", index, "索引值超出了有效范围。");
        }

        /// <summary>
        /// 获得指定索引处的值
        /// </summary>
        /// <param name="index">索引值</param>
        /// <returns>指定索引处的值</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <para><c>index</c> 不是集内有效的索引。</para>
        /// </exception>
        object INameValueProvider.this[int index] {
            get { throw new System.ArgumentOutOfRangeException("index", index, "索引值超出了有效范围。"); }
        }

        /// <summary>
        /// 获得指定名称的值
        /// </summary>
        /// <param name="name">值的名称</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <para>不能识别任何名称。</para>
        /// </exception>
        object INameValueProvider.this[string name] {
            get { throw new System.ArgumentOutOfRangeException("name", name, "不能识别指定的名称。"); }
        }

        /// <summary>
        /// 返回内部包含的指定名称与操作数的 JRD 数据包
        /// </summary>
        public DimensionSet Dimensions {
            // Returns the shared empty set, so no new set is allocated per call.
            get { return DimensionSet.Empty; }
        }

        #endregion
    }
}
