/*
 * Models a particle that points to a group declaration through its Ref string. It resolves that
 * string against its file's group declarations and always reports particle type 7.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("xsd:group")]
    public class GroupRef : Particle
    {
        [NodeSet("ref")]
        public string Ref { get; set; }

        public Group GetRefGroup()
        {
            if (string.IsNullOrEmpty(Ref))
                return null;

            // Returns the first declaration whose Key matches Ref, ignoring case, or null when Ref
            // is empty or nothing matches.
            foreach (var group in XBRLFile.GetGroupDecls())
            {
                if (Ref.Equals(group.Key, StringComparison.OrdinalIgnoreCase))
                {
                    return group;
                }
            }
            return null;
        }

        public void SetRefGroup(Group tarGroup)
        {
            Ref = tarGroup.Key;
        }

        public override short GetParticleType()
        {
            return 7;
        }

        public override string GetContentName()
        {
            return "[groupRef] " + Ref;
        }
    }
}
