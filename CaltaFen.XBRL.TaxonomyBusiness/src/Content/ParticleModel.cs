/*
 * Base for models that wrap a Particle. Subclasses must expose min and max occurrence as strings,
 * and the base can tell whether the particle sits directly in a particular kind of model group of
 * its root.
 */
using System;
using System.Linq;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public abstract class ParticleModel : ContentModelModel
    {
        public static ModelType InternalType = new ModelType(ContentModelModel.InternalType);

        protected ParticleModel(XBRLFile xbrlFile, NodeObject rootObj, Particle particle)
            : base(xbrlFile, rootObj, particle)
        {
        }

        public Particle GetParticle()
        {
            return (Particle)GetUserObject();
        }

        public bool IsParentAll()
        {
            // Only models whose content model type shares a bit with 3 are checked; every other
            // model answers false.
            if (((int)this.GetContentModelType() & 3) != 0)
            {
                object root = this.GetRoot();
                GroupBase modelGroup = null;
                // An element root counts only through its anonymous complex type with complex
                // content; an element with a named type yields no group.
                if (root is Element)
                {
                    ComplexType xmlSchemaType = ((Element)root).GetContentType();
                    if (xmlSchemaType != null && xmlSchemaType.GetContentType() == ComplexType.ContentType.ComplexContent)
                    {
                        modelGroup = xmlSchemaType.GetModelGroup();
                    }
                }
                else if (root is Group)
                {
                    modelGroup = ((Group)root).ModelGroup;
                }
                else if (root is ComplexType && (root as ComplexType).GetContentType() == ComplexType.ContentType.ComplexContent)
                {
                    modelGroup = ((ComplexType)root).GetModelGroup();
                }
                // Only the group's direct particles are searched, so a particle nested in an inner
                // group gives false.
                if (modelGroup != null && modelGroup.GetParticleType() == 3)
                {
                    return modelGroup.ParticleList.Contains(this.GetParticle());
                }
            }
            return false;
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        public abstract string GetMinOccurs();

        public abstract void SetMinOccurs(string integer);

        public abstract string GetMaxOccurs();

        public abstract void SetMaxOccurs(string integer);
    }
}
