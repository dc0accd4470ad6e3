/*
 * Class attributes that list the model and bean types a page uses; BuildScriptForPageService reads
 * them through UsedModels and UsingBeanTypes. Both constructors merge the required first argument
 * and the params array into one array, with the first argument placed last. Several instances may
 * be stacked on one class, but they are not inherited by subclasses.
 */
namespace CaltaFen.ROL.UI.Model.Common
{
    using System;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class UsingModelsAttribute : Attribute
    {
        private static readonly Type ModelBaseType = typeof(Model);

        private readonly Type[] _usedModels;

        public Type[] UsedModels
        {
            get
            {
                return this._usedModels;
            }
        }

        /// <summary>
        /// Rejects null with ArgumentNullException. Rejects any type not assignable to Model with a
        /// plain Exception whose message names the type and the base type.
        /// </summary>
        private static void CheckType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (!ModelBaseType.IsAssignableFrom(type))
            {
                throw new Exception("通过UsingModelsAttribute注册的类：" + type.FullName + "没有从" + ModelBaseType.FullName + "继承！");
            }
        }

        /// <summary>
        /// Example: UsingModels(typeof(A), typeof(B), typeof(C)) stores [B, C, A]. Every type is
        /// checked before use. With no extra arguments the array is just [A].
        /// </summary>
        public UsingModelsAttribute(Type usedModel, params Type[] usedModels)
        {
            CheckType(usedModel);
            if (usedModels == null || usedModels.Length == 0)
            {
                this._usedModels = new [] { usedModel };
                return;
            }
            
            this._usedModels = new Type[usedModels.Length + 1];

            int index = 0;
            for (; index < usedModels.Length; index++)
            {
                UsingModelsAttribute.CheckType(usedModels[index]);
                this._usedModels[index] = usedModels[index];
            }
            this._usedModels[index] = usedModel;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    public sealed class UsingBeansAttribute : Attribute
    {
        private readonly Type[] _usingBeans;

        /// <summary>
        /// Internal, so only this assembly reads the list, as GetTypesInPage does.
        /// </summary>
        internal Type[] UsingBeanTypes
        {
            get
            {
                return this._usingBeans;
            }
        }

        /// <summary>
        /// Only beanType is null-checked. Entries of beanTypes are copied as given, with no check
        /// against Model. Example: UsingBeans(X, Y) stores [Y, X].
        /// </summary>
        public UsingBeansAttribute(Type beanType, params Type[] beanTypes)
        {
            if (beanType == null)
            {
                throw new ArgumentNullException("beanType");
            }

            if (beanTypes == null || beanTypes.Length == 0)
            {
                this._usingBeans = new [] { beanType };
                return;
            }

            this._usingBeans = new Type[beanTypes.Length + 1];
            int index = 0;
            for (; index < beanTypes.Length; index++)
            {
                this._usingBeans[index] = beanTypes[index];
            }

            this._usingBeans[index] = beanType;
        }
    }
}
