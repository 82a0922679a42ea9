/*
 * Holds an ordered list of MsdConst entries addressed by zero-based index. AddMsdConstList appends
 * only when FindMsdConstList finds no entry matching on the fields m1, c1, k1, m2, c2, k2 and m3.
 * AddAbsMsdConstList appends without that check, so duplicates can enter only through it. Indexes
 * after a deleted entry shift down by one, so callers holding an index must look it up again.
 */
using System;
using System.Collections.Generic;

namespace FDTD_INTERFACE
{
    public class MsdConstList
    {
        private System.Collections.Generic.List<MsdConst> msdConstList;
        public MsdConstList()
        {
            this.msdConstList = new System.Collections.Generic.List<MsdConst>();
        }

        /// <summary>
        /// Returns false and leaves the list unchanged when a matching entry is already present.
        /// </summary>
        public bool AddMsdConstList(MsdConst mconst)
        {
            if (this.FindMsdConstList(mconst) == -1)
            {
                msdConstList.Add(mconst);
                return true;
            }
            return false;
        }

        public bool AddAbsMsdConstList(MsdConst mconst)
        {
            msdConstList.Add(mconst);
            return true;
        }

        /// <summary>
        /// An index outside 0 to Count-1 is ignored rather than throwing.
        /// </summary>
        public void DeleteMsdConstList(int index)
        {
            if (index >= 0 && index < msdConstList.Count)
            {
                msdConstList.RemoveAt(index);
            }
        }

        /// <summary>
        /// Compares the seven fields in nesting order with Equals and stops at the first entry
        /// where all match; returns -1 when nothing matches, including on an empty list.
        /// </summary>
        public int FindMsdConstList(MsdConst mconst)
        {
            foreach (MsdConst cc in this.msdConstList)
            {
                if (cc.m1.Equals(mconst.m1))
                {
                    if (cc.c1.Equals(mconst.c1))
                    {
                        if (cc.k1.Equals(mconst.k1))
                        {
                            if (cc.m2.Equals(mconst.m2))
                            {
                                if (cc.c2.Equals(mconst.c2))
                                {
                                    if (cc.k2.Equals(mconst.k2))
                                    {
                                        if (cc.m3.Equals(mconst.m3))
                                        {
                                            return msdConstList.IndexOf(cc);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// Walks the list counting positions, giving the same entry as indexing directly; an
        /// out-of-range index, such as Count itself, returns null.
        /// </summary>
        public MsdConst SelectMsdConst(int index)
        {
            if (index >= 0 && index < msdConstList.Count)
            {
                int i = 0;
                foreach (MsdConst cc in this.msdConstList)
                {
                    if (i == index)
                    {
                        return cc;
                    }
                    i++;
                }
            }
            return null;
        }

        public int Count
        {
            get { return msdConstList.Count; }
        }

        public void Clear()
        {
            this.msdConstList.Clear();
        }
    }

}
