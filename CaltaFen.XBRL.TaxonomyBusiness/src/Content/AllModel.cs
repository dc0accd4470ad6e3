/*
 * Wraps an XML Schema all group so its particles can be added, inserted and removed. Every insert
 * and removal first passes the child through CanAddAsChild, inherited from ModelGroupModel. The
 * change is then made directly on the wrapped All object's ParticleList, so this wrapper keeps no
 * list of its own.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content {

	/// <summary>
	/// all
	/// </summary>
	public class AllModel : ModelGroupModel {

        /// <summary>
        /// Equals 1 + 2, the numeric suffixes of the two flags GetChildType returns.
        /// </summary>
        public static int InternalChildType = 3;
        /// <summary>
        /// The new keyword hides the base field, so IsModelTypeSupported here checks against this
        /// class's own type, which is built on the ModelGroupModel type.
        /// </summary>
        public static new ModelType InternalType = new ModelType(ModelGroupModel.InternalType);

    	public AllModel(XBRLFile xbrlFile, NodeObject rootObj, All all) : base(xbrlFile, rootObj,
    			all) {
    	}

    	public All GetAll() {
    		return (All) Group;
    	}

    	public override void AddChild(ContentModelModel contentModelModel) {
    		InsertChild(contentModelModel, null);
    	}

    	public override void InsertChild(ContentModelModel contentModelModel1,
    			ContentModelModel contentModelModel2) {
            All all = GetAll();
            // The child-type mask and the root, global and tuple rules are all applied here; a
            // rejected child throws rather than being ignored.
            if (CanAddAsChild(contentModelModel1)) {
                Particle particle1 = ((ParticleModel) contentModelModel1).GetParticle();
                // The anchor is null when the second model is null or not a particle model, which
                // is also the case AddChild produces.
                Particle particle2 = contentModelModel2 is ParticleModel ? ((ParticleModel)contentModelModel2).GetParticle() : null;

                all.ParticleList.Add(particle1, particle2);
            } else {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override void RemoveChild(ContentModelModel contentModelModel) {
            All all = GetAll();
            // Removal uses the same eligibility test as insertion, so a model that would now be
            // refused as a child throws the type error even if its particle is in the list.
            if (CanAddAsChild(contentModelModel)) {
                Particle particle = ((ParticleModel) contentModelModel).GetParticle();
                if (!all.ParticleList.Remove(particle)) {
                    throw new TaxContentException("particle Not Found");
                }
            } else {
                throw new TaxContentException("unexpected Type Of Child");
            }
        }

        public override ContentModelModel CloneModel() {
		    // The new wrapper gets the same All object, file and root, so edits made through
		    // either wrapper reach the same group.
		    return new AllModel(GetXbrlFile(), GetRoot(), GetAll());
        }

        public override bool IsModelTypeSupported(ModelType modelType) {
            return InternalType.IsModelTypeSupported(modelType);
        }

        protected override string GetTypeName() {
		    return "all";
        }

        public override ContentModelType GetChildType() {
		    return ContentModelType.ElementDecl1 | ContentModelType.ElementRef2;
        }
	}
}
