/*
 * Wraps an XML Schema sequence group and edits its ParticleList the same way ChoiceModel does,
 * accepting the same six kinds of child. Each insert and removal runs ModelGroupModel's
 * CanAddAsChild first. An insert also refuses the sequence itself as its own child.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// sequence
    /// </summary>
    public class SequenceModel : ModelGroupModel {

        /// <summary>
        /// The same sum as the choice mask: 1 + 2 + 128 + 512 + 1024 + 4096, taken from the flag
        /// suffixes.
        /// </summary>
        public static int InternalChildType = 5763;
        public static new ModelType InternalType = new ModelType(ModelGroupModel.InternalType);

        public SequenceModel(XBRLFile xbrlFile, NodeObject rootObj, Sequence sequence)
            : base(xbrlFile, rootObj, sequence)
        {
        }

    	public Sequence GetSequence() {
    		return (Sequence) Group;
    	}
    	
    	public override void AddChild(ContentModelModel contentModelModel) {
    		InsertChild(contentModelModel, null);
    	}

        public override void InsertChild(ContentModelModel contentModelModel1, ContentModelModel contentModelModel2)
	    {
            Sequence sequence = GetSequence();
            if (CanAddAsChild(contentModelModel1)) {
                Particle particle1 = ((ParticleModel) contentModelModel1).GetParticle();
                // The anchor is null when the second model is missing or not a particle model,
                // which is the case AddChild always produces.
                Particle particle2 = contentModelModel2 is ParticleModel ? ((ParticleModel)contentModelModel2).GetParticle() : null;
                // A reference comparison against the wrapped sequence catches the sequence being
                // inserted into itself.
                if (particle1 == sequence) {
                    throw new TaxContentException("can Not Add Itself As Child");
                }
                sequence.ParticleList.Add(particle1, particle2);
            } else {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel) {
            Sequence sequence = GetSequence();
            // Removal reuses the insertion check, so a model that CanAddAsChild rejects throws
            // "unexpected Type Of Child" instead of being searched for.
            if (CanAddAsChild(contentModelModel)) {
                Particle particle = ((ParticleModel) contentModelModel).GetParticle();
                if (!sequence.ParticleList.Remove(particle)) {
                    throw new TaxContentException("particle Not Found");
                }
            } else {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override ContentModelModel CloneModel() {
            // The clone shares the Sequence object with this wrapper.
            return new SequenceModel(GetXbrlFile(), GetRoot(), GetSequence());
        }

        public override bool IsModelTypeSupported(ModelType modelType) {
            return InternalType.IsModelTypeSupported(modelType);
        }

        protected override string GetTypeName() {
            return "sequence";
        }

        public override ContentModelType GetChildType() {
            return ContentModelType.ElementDecl1 | ContentModelType.ElementRef2
                    | ContentModelType.ModelGroup128 | ContentModelType.GroupRef512
                    | ContentModelType.Any1024 | ContentModelType.GroupDecl4096;
        }
    }
}
