/*
 * Wraps a named group declaration whose content is a single model group. InsertChild accepts only
 * a model-group child, taking that child's Group property as the declaration's ModelGroup, and
 * fails if one is already set. RemoveChild clears the slot only when the same object is passed.
 * ModelGroupModel calls GetGroupDecl when checking whether a group holds an all.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// group
    /// </summary>
    public class GroupDeclModel : ContentModelModel
    {
        /// <summary>
        /// Matches the single flag GetChildType returns, ModelGroup128.
        /// </summary>
        public static int InternalChildType = 128;

        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        /// <summary>
        /// The group serves as both root and user object; a null group yields a null file.
        /// </summary>
        public GroupDeclModel(Group groupDecl) : this(groupDecl == null ? null :
                groupDecl.XBRLFile, groupDecl, groupDecl)
        {
        }

        public GroupDeclModel(XBRLFile xbrlFile, NodeObject rootObj, Group groupDecl)
                : base(xbrlFile, rootObj, groupDecl)
        {
        }

        public Group GetGroupDecl()
        {
            return (Group)GetUserObject();
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
        {
            Group groupDecl = GetGroupDecl();
            // The type test decides acceptance, and the cast below relies on any model reporting
            // ModelGroup128 being a ModelGroupModel.
            if (contentModelModel1.GetContentModelType() == ContentModelType.ModelGroup128)
            {
                GroupBase modelGroup = ((ModelGroupModel)contentModelModel1).Group;
                // A second model group throws; to replace it, remove the current one first.
                if (groupDecl.ModelGroup == null)
                {
                    groupDecl.ModelGroup = modelGroup;
                }
                else
                {
                    throw new TaxContentException("model Group Already Specified");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            Group groupDecl = GetGroupDecl();
            if (contentModelModel.GetContentModelType()
                    == ContentModelType.ModelGroup128)
            {
                GroupBase modelGroup = ((ModelGroupModel)contentModelModel).Group;
                // This is an identity comparison, so an equal but distinct group object is not
                // found.
                if (groupDecl.ModelGroup == modelGroup)
                {
                    groupDecl.ModelGroup = null;
                }
                else
                {
                    throw new TaxContentException("model Group Not Found");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            Group groupDecl = GetGroupDecl();
            object userObject = contentModelModel.GetUserObject();
            // A reference comparison against the user object, so this is true only when the child
            // wraps this exact model group.
            return groupDecl.ModelGroup == userObject;
        }

        public override ContentModelModel CloneModel()
        {
            return new GroupDeclModel(GetXbrlFile(), GetRoot(), GetGroupDecl());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.GroupDecl4096;
        }

        protected override string GetTypeName()
        {
            return "group";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.ModelGroup128;
        }
    }
}
