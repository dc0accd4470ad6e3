/*
 * Base for the all, choice and sequence wrappers. It exposes the wrapped GroupBase as Group,
 * forwards occurs values to it, and answers ContainsChild from its ParticleList. It also supplies
 * CanAddAsChild, which the subclasses call before every insert and removal. That check layers
 * structural rules over a bit test against the subclass's GetChildType mask: no nested all, no
 * root, no global declarations, and tuple content limited to items and tuples.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// all, choice, sequence, group, element, any
    /// </summary>
    public abstract class ModelGroupModel : ParticleModel
    {
        public static ModelType InternalType = new ModelType(ParticleModel.InternalType);

        protected ModelGroupModel(XBRLFile xbrlFile, NodeObject rootObj, GroupBase groupBase)
                : base(xbrlFile, rootObj, groupBase)
        {
        }

        /// <summary>
        /// Null when no particle is wrapped; the occurs accessors below check for that.
        /// </summary>
        public GroupBase Group
        {
            get
            {
                return (GroupBase)GetParticle();
            }
        }

        public override string GetMaxOccurs()
        {
            GroupBase particle = Group;
            if (particle != null)
            {
                return particle.MaxOccurs;
            }
            return null;
        }

        public override string GetMinOccurs()
        {
            GroupBase particle = Group;
            if (particle != null)
            {
                return particle.MinOccurs;
            }
            return null;
        }

        public override void SetMaxOccurs(string integer)
        {
            GroupBase particle = Group;
            if (particle != null)
            {
                particle.MaxOccurs = integer;
            }
        }

        public override void SetMinOccurs(string integer)
        {
            GroupBase particle = Group;
            if (particle != null)
            {
                particle.MinOccurs = integer;
            }
        }

        public override bool ContainsChild(ContentModelModel contentModelModel)
        {
            GroupBase groupBase = Group;
            object userObject = contentModelModel.GetUserObject();
            // Membership uses Enumerable.Contains with the default equality for Particle; a user
            // object that is not a Particle gives false.
            return groupBase != null && userObject is Particle
                    && Enumerable.Contains<Particle>(groupBase.ParticleList, (Particle)userObject);
        }

        // all，其余情况都可以有all以外的所有child，父为all时只能有element child
        protected bool CanAddAsChild(ContentModelModel contentModelModel)
        {
            // AllModel, ChoiceModel and SequenceModel all inherit ModelGroup128 from this class,
            // so for them an all child is always refused here.
            if (GetContentModelType() != ContentModelType.ComplexContent64
                    && contentModelModel is AllModel)
            {
                return false;
            }
            // A group reference or declaration whose group directly holds an all is refused too,
            // so an all cannot enter through a group either.
            if (contentModelModel is GroupRefModel
                    && HasAll((GroupRefModel)contentModelModel))
            {
                return false;
            }
            if (contentModelModel is GroupDeclModel
                    && HasAll((GroupDeclModel)contentModelModel))
            {
                return false;
            }
            // The root of the edited structure can never become a child.
            if (contentModelModel.IsRoot())
            {
                return false;
            }
            if (contentModelModel.GetContentModelType() == ContentModelType.ElementDecl1
                    || contentModelModel.GetContentModelType()
                    == ContentModelType.AttrDecl4)
            {
                // Only local element and attribute declarations may be nested; global ones have to
                // be reached through references.
                if (contentModelModel.IsGlobal())
                {
                    return false;
                }
            }
            Element tuple = GetRootElementDecl();
            // Inside a tuple's content, an element that is neither an item nor a tuple is refused;
            // an unresolved reference leaves child null and passes.
            if (tuple != null && tuple.IsTuple()) {
                Element child = null;
                if (contentModelModel.GetContentModelType()
                        == ContentModelType.ElementDecl1)
                {
                    child = ((ElementDeclModel)contentModelModel).GetElementDecl();
                }
                else if (contentModelModel.GetContentModelType() == ContentModelType.ElementRef2)
                {
                    ElementRef elementRef = ((ElementRefModel)contentModelModel).GetElementRef();
                    child = elementRef == null ? null : elementRef.GetRefElement();
                }
                if (child != null && !child.IsItem() && !child.IsTuple())
                {
                    return false;
                }
            }
            // For example, the sequence mask includes ElementRef2, so an element reference passes;
            // it lacks AttrDecl4, so an attribute declaration gives 0 and is refused.
            return (GetChildType() & contentModelModel.GetContentModelType()) != 0;
        }

        private bool HasAll(GroupRefModel groupRefModel)
        {
            // A model with no GroupRef, or one whose group does not resolve, counts as having no
            // all.
            return groupRefModel.GetGroupRef() != null
                    && HasAll(groupRefModel.GetGroupRef().GetRefGroup());
        }

        private bool HasAll(GroupDeclModel groupDeclModel)
        {
            return HasAll(groupDeclModel.GetGroupDecl());
        }

        private bool HasAll(Group groupDecl)
        {
            if (groupDecl != null)
            {
                GroupBase modelGroup = groupDecl.ModelGroup;
                // Only the group's direct model group is checked.
                if (modelGroup is All)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public override ContentModelType GetContentModelType()
        {
            return ContentModelType.ModelGroup128;
        }
    }
}
