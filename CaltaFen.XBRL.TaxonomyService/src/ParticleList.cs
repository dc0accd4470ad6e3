/*
 * Holds Particle objects in order behind one private List that callers can walk with foreach, and
 * lets a caller place a particle directly before another. The two-argument Add first removes the
 * moving particle. It then looks up the target with IndexOf and inserts there through the private
 * Insert, or appends when there is no target.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable()]
    public class ParticleList : IEnumerable<Particle>
    {
        private List<Particle> _list;

        public ParticleList()
        {
            _list = new List<Particle>();
        }

        /// <summary>
        /// 将particle1插入到particle2之前
        /// </summary>
        /// <param name="particle1">要插入的particle1</param>
        /// <param name="particle2">被插入particlel，当为null时，插入到当前节点尾部</param>
        public void Add(Particle particle1, Particle particle2)
        {
            if (particle1 == null) { return; }

            // Removing first keeps the particle from appearing twice, and it means the target's
            // index is read after the shift. For [A,B,C], moving A before C gives [B,C], C is
            // found at 1, and the result is [B,A,C].
            int idx = IndexOf(particle1);

            if (idx > -1)
            {
                RemoveAt(idx);
            }

            int nextIdx = -1;

            if (particle2 != null)
            {
                nextIdx = IndexOf(particle2);
            }

            if (nextIdx > -1)
            {
                Insert(nextIdx, particle1);
                return;
            }

            // Reached when particle2 is null, is not in the list, or is particle1 itself, which
            // was just removed.
            Add(particle1);

        }

        private void RemoveAt(int index)
        {
            _list.RemoveAt(index);
        }

        public bool Remove(Particle particle)
        {
            return _list.Remove(particle);
        }

        private void Insert(int idx, Particle particle1)
        {
            _list.Insert(idx, particle1);
        }

        /// <summary>
        /// Appends without checking for duplicates, unlike the two-argument Add.
        /// </summary>
        public void Add(Particle particle)
        { _list.Add(particle); }

        public int IndexOf(Particle particle)
        {
            return _list.IndexOf(particle);
        }

        #region IEnumerable<Particle> 成员

        public IEnumerator<Particle> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
