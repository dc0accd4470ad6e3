/*
 * An abstract node in a schema content model that ties a root schema object and a user object to
 * an XBRL file, with subclasses supplying child handling, cloning and type names. The constructor
 * checks what kind of objects it is given. Typed getters downcast the root. IsRoot, IsGlobal and
 * EqualsEx compare the stored references, and GetName works down a chain of fallbacks to produce a
 * display name.
 */
using System;
using System.Linq;
using System.ComponentModel;
using CaltaFen.XBRL.TaxonomyService;
using Attribute = CaltaFen.XBRL.TaxonomyService.Attribute;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class ContentModelModel : XmlSchemaModel
    {
        // Root
        private NodeObject _rootObj = null;
        // User
        private NodeObject _userObj = null;

        /// <summary>
        /// IsGlobal reads this file's declaration lists, so it must be set whenever the user object
        /// is an element, attribute, simple type or complex type.
        /// </summary>
        private XBRLFile _xbrlFile = null;

        // ModelType
        public static ModelType InternalType = new ModelType(XmlSchemaModel.InternalType);

        /// <summary>
        /// 插入模型
        /// </summary>
        /// <param name="contentModelModel"></param>
        public abstract void AddChild(ContentModelModel contentModelModel);
        /// <summary>
        /// 插入模型
        /// </summary>
        /// <param name="contentModelModel1"></param>
        /// <param name="contentModelModel2"></param>
        public abstract void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2);
        /// <summary>
        /// 移除模型
        /// </summary>
        /// <param name="contentModelModel"></param>
        public abstract void RemoveChild(ContentModelModel contentModelModel);
        /// <summary>
        /// 包含子节点
        /// </summary>
        /// <param name="contentModelModel"></param>
        /// <returns></returns>
        public abstract bool ContainsChild(ContentModelModel contentModelModel);



        /// <summary>
        /// 克隆模型
        /// </summary>
        /// <returns></returns>
        public abstract ContentModelModel CloneModel();
        /// <summary>
        /// 获取模型类型
        /// </summary>
        /// <returns></returns>
        public abstract ContentModelType GetContentModelType();
        /// <summary>
        /// 使父类能调用子类的字符串
        /// </summary>
        /// <returns></returns>
        protected abstract string GetTypeName();
        /// <summary>
        /// 获取child模型的type
        /// </summary>
        /// <returns></returns>
        public abstract ContentModelType GetChildType();

        /// <summary>
        /// A null root passes the first check. The ownership check runs only when both the file and
        /// the user object are non-null.
        /// </summary>
        protected ContentModelModel(XBRLFile xbrlFile, NodeObject rootObj, NodeObject userObj)
        {
            //验证模型成员类型合法
            if (rootObj != null && !(rootObj is Element) && !(rootObj is Attribute) && !(rootObj is XmlSchemaType) &&
                !(rootObj is Group) && !(rootObj is AttributeGroup))
            {
                // Thrown when the root is not an Element, Attribute, XmlSchemaType, Group or
                // AttributeGroup.
                throw new InvalidEnumArgumentException("arg1类型传入非法");
            }
            if (xbrlFile != null && userObj != null)
            {
                // Since && binds tighter than ||, each clause pairs one kind with a file mismatch.
                // For example, an Element owned by another file throws. A user object of any other
                // NodeObject kind passes whatever its file.
                if (userObj is Element && userObj.XBRLFile != xbrlFile ||
                    userObj is Attribute && userObj.XBRLFile != xbrlFile ||
                    userObj is XmlSchemaType && userObj.XBRLFile != xbrlFile ||
                    (userObj is Group && userObj.XBRLFile != xbrlFile) ||
                    (userObj is AttributeGroup && userObj.XBRLFile != xbrlFile))
                {
                    throw new InvalidEnumArgumentException("arg2类型传入非法");
                }
            }

            SetXbrlFile(xbrlFile);
            _rootObj = rootObj;
            _userObj = userObj;

        }

        public void SetXbrlFile(XBRLFile xbrlFile)
        {
            _xbrlFile = xbrlFile;
        }

        public XBRLFile GetXbrlFile()
        {
            return _xbrlFile;
        }
        /// <summary>
        /// Each typed root getter returns null both when the root is null and when it is of a
        /// different kind, so callers can probe kinds one after another.
        /// </summary>
        public Element GetRootElementDecl()
        {
            return (_rootObj is Element ? (Element)_rootObj : null);
        }

        public Attribute GetRootAttrDecl()
        {
            return _rootObj is Attribute ? (Attribute)_rootObj : null;
        }

        public XmlSchemaType GetRootDerivedType()
        {
            return (_rootObj is XmlSchemaType ? (XmlSchemaType)_rootObj : null);
        }

        public Group GetRootGroupDecl()
        {
            return (_rootObj is Group ? (Group)_rootObj : null);
        }

        public AttributeGroup GetRootAttrGroupDecl()
        {
            return _rootObj is AttributeGroup ? (AttributeGroup)_rootObj : null;
        }

        public NodeObject GetRoot()
        {
            return _rootObj;
        }

        /// <summary>
        /// Unlike the constructor, this setter and SetUserObject store the object without any kind
        /// or file check.
        /// </summary>
        public void SetRoot(NodeObject obj)
        {
            this._rootObj = obj;
        }

        public object GetUserObject()
        {
            return _userObj;
        }

        public void SetUserObject(NodeObject obj)
        {
            this._userObj = obj;
        }

        /// <summary>
        /// GetUserObject returns object, so == here compares references. Two null fields also count
        /// as root.
        /// </summary>
        public bool IsRoot()
        {
            return GetRoot() == GetUserObject();
        }

        /// <summary>
        /// The user object is cast to each candidate kind, and at most one of these locals is
        /// non-null for a given object.
        /// </summary>
        public bool IsGlobal()
        {
            Element element = GetUserObject() is Element ? (Element)GetUserObject() : null;
            Attribute attr = GetUserObject() is Attribute ? (Attribute)GetUserObject() : null;
            SimpleType simpleType = GetUserObject() is SimpleType ? (SimpleType)GetUserObject() : null;
            ComplexType complexType = GetUserObject() is ComplexType ? (ComplexType)GetUserObject() : null;
            Group group = GetUserObject() is Group ? (Group)GetUserObject() : null;
            AttributeGroup attrGroup = GetUserObject() is AttributeGroup ? (AttributeGroup)GetUserObject() : null;

            // Elements, attributes, simple types and complex types count as global only when they
            // appear in the file's top-level lists. An XmlSchemaType that is neither simple nor
            // complex falls through to false.
            if (element != null && GetXbrlFile().GetElementDecls().Contains(element))
            {
                return true;
            }
            if (attr != null && GetXbrlFile().GetAttrDecls().Contains(attr))
            {
                return true;
            }
            if (simpleType != null && GetXbrlFile().GetSimpleTypes().Contains(simpleType))
            {
                return true;
            }
            if (complexType != null && GetXbrlFile().GetContentTypes().Contains(complexType))
            {
                return true;
            }
            // Groups and attribute groups count as global without any lookup in the file.
            if (group != null)
            {
                return true;
            }
            if (attrGroup != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The file, root and user object are compared by reference. Two models of different
        /// subclasses over the same three objects are therefore equal. Equals itself is not
        /// overridden.
        /// </summary>
        public bool EqualsEx(object tarObj)
        {
            if (tarObj == null)
            {
                return false;
            }
            if (tarObj is ContentModelModel)
            {
                ContentModelModel tarModel = (ContentModelModel)tarObj;
                return tarModel.GetXbrlFile() == GetXbrlFile() && tarModel.GetRoot() == GetRoot() &&
                    tarModel.GetUserObject() == GetUserObject();
            }
            return false;
        }

        public string GetName()
        {
            string name = null;
            // A non-null user object takes priority, and the root is consulted only when the user
            // object is null. For example, a user object with an empty content name and Key "x"
            // yields "x" even if the root has a content name.
            if (_userObj != null)
            {
                if (_userObj is SchemaObject)
                {
                    name = (_userObj as SchemaObject).GetContentName();
                }
                if (string.IsNullOrEmpty(name))
                {
                    name = _userObj.Key;
                }
            }
            else if (_rootObj != null)
            {
                if (_rootObj is SchemaObject)
                {
                    name = (_rootObj as SchemaObject).GetContentName();
                }
                if (string.IsNullOrEmpty(name))
                {
                    name = _rootObj.Key;
                }
            }

            //如果名字绝对找不到，则返回一个固定名字
            if (string.IsNullOrEmpty(name))
            {
                // When neither object yields a name, the subclass's fixed type name is returned,
                // so the result is non-empty whenever GetTypeName is.
                name = GetTypeName();
            }

            return name;
        }

        /// <summary>
        /// Delegates to the static InternalType, which is built from XmlSchemaModel.InternalType,
        /// so every subclass answers the same way.
        /// </summary>
        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }
    }
}
