/*
 * Wraps an XML Schema choice group and edits its ParticleList. Inserts and removals go through the
 * shared CanAddAsChild check in ModelGroupModel, and an insert also refuses the choice itself as
 * its own child. It accepts the same six kinds of child as SequenceModel: element declarations and
 * references, nested model groups, group references and declarations, and any.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// choice
    /// </summary>
    public class ChoiceModel : ModelGroupModel
    {
        /// <summary>
        /// Equals 1 + 2 + 128 + 512 + 1024 + 4096, the numeric suffixes of the six flags
        /// GetChildType returns.
        /// </summary>
        public static int InternalChildType = 5763;
        public static new ModelType InternalType = new ModelType(ModelGroupModel.InternalType);

        public ChoiceModel(XBRLFile xbrlFile, NodeObject rootObj, Choice choice)
            : base(xbrlFile, rootObj, choice)
        {
        }

        public Choice GetChoice()
        {
            return (Choice)Group;
        }

        public override void AddChild(ContentModelModel contentModelModel)
        {
            InsertChild(contentModelModel, null);
        }

        public override void InsertChild(ContentModelModel contentModelModel1,
                ContentModelModel contentModelModel2)
        {
            Choice choice = GetChoice();
            if (CanAddAsChild(contentModelModel1))
            {
                Particle particle1 = ((ParticleModel)contentModelModel1).GetParticle();
                // A null or non-particle second model makes the anchor null, just as AddChild
                // does.
                Particle particle2 = contentModelModel2 is ParticleModel ? ((ParticleModel)contentModelModel2).GetParticle() : null;
                // Compares the wrapped particle by reference, so this catches the choice object
                // itself being inserted.
                if (particle1 == choice)
                {
                    throw new TaxContentException("can Not Add Itself As Child");
                }
                choice.ParticleList.Add(particle1, particle2);
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel)
        {
            Choice choice = GetChoice();
            // Removal applies the same eligibility test as insertion, so an ineligible model
            // throws the type error before the list is searched.
            if (CanAddAsChild(contentModelModel))
            {
                Particle particle = ((ParticleModel)contentModelModel).GetParticle();
                if (!choice.ParticleList.Remove(particle))
                {
                    throw new TaxContentException("particle Not Found");
                }
            }
            else
            {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override ContentModelModel CloneModel()
        {
            // The clone shares the same Choice object with the original wrapper.
            return new ChoiceModel(GetXbrlFile(), GetRoot(), GetChoice());
        }

        public override bool IsModelTypeSupported(ModelType modelType)
        {
            return InternalType.IsModelTypeSupported(modelType);
        }

        protected override string GetTypeName()
        {
            return "choice";
        }

        public override ContentModelType GetChildType()
        {
            return ContentModelType.ElementDecl1 | ContentModelType.ElementRef2
                    | ContentModelType.ModelGroup128
                    | ContentModelType.GroupRef512 | ContentModelType.Any1024
                    | ContentModelType.GroupDecl4096;
        }
    }
}
