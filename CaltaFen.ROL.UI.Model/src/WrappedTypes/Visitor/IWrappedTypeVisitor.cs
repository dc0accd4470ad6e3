namespace CaltaFen.ROL.UI.Model.WrappedTypes.Visitor
{
    /// <summary>
    /// the wrapped type visitor.
    /// </summary>
    /// <typeparam name="TArg">the type of argument.</typeparam>
    interface IWrappedTypeVisitor<TArg>
    {
        /// <summary>
        /// visit IModel type.
        /// </summary>
        /// <param name="modeType"></param>
        /// <param name="arg"></param>
        void OnModelType(ModelType modeType, TArg arg);
        /// <summary>
        /// visit IModel interface type.
        /// </summary>
        /// <param name="modelBaseType"></param>
        /// <param name="arg"></param>
        void OnModelInterfaceType(ModelInterfaceType modelBaseType, TArg arg);
        /// <summary>
        /// visit IProvider type.
        /// </summary>
        /// <param name="providerType"></param>
        /// <param name="arg"></param>
        void OnProviderType(ProviderType providerType, TArg arg);
        /// <summary>
        /// visit Raw type.
        /// </summary>
        /// <param name="rawType"></param>
        /// <param name="arg"></param>
        void OnRawType(RawType rawType, TArg arg);
        /// <summary>
        /// visit bean type.
        /// </summary>
        /// <param name="beanType"></param>
        /// <param name="arg"></param>
        void OnBeanType(BeanType beanType, TArg arg);
    }

    /// <summary>
    /// the wrapped type visitor.
    /// </summary>
    /// <typeparam name="TResult">the return type.</typeparam>
    /// <typeparam name="TArg">the type of argument.</typeparam>
    interface IWrappedTypeVisitor<TResult, TArg>
    {
        /// <summary>
        /// visit IModel type.
        /// </summary>
        /// <param name="modeType"></param>
        /// <param name="arg"></param>
        TResult OnModelType(ModelType modeType, TArg arg);
        /// <summary>
        /// visit IModel base type.
        /// </summary>
        /// <param name="modelBaseType"></param>
        /// <param name="arg"></param>
        TResult OnModelInterfaceType(ModelInterfaceType modelBaseType, TArg arg);
        /// <summary>
        /// visit IProvider type.
        /// </summary>
        /// <param name="providerType"></param>
        /// <param name="arg"></param>
        TResult OnProviderType(ProviderType providerType, TArg arg);
        /// <summary>
        /// visit Raw type.
        /// </summary>
        /// <param name="rawType"></param>
        /// <param name="arg"></param>
        TResult OnRawType(RawType rawType, TArg arg);
        /// <summary>
        /// visit Bean type.
        /// </summary>
        /// <param name="beanType"></param>
        /// <param name="arg"></param>
        TResult OnBeanType(BeanType beanType, TArg arg);
    }
}
