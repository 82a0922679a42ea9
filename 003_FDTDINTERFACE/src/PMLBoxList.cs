/*
 * Keeps an ordered list of PMLBox records and offers add, replace, look-up and delete by index,
 * each of which ignores or rejects an index outside the list. Duplicate checks call PMLBox's
 * Equals, which PMLBox does not override, so they compare references, and two separate boxes with
 * equal fields both count as new. Each PMLBox stores a name, a material name and index, an
 * inclusive surface-index range, and per-axis direction, reduction, layer and taper values, and
 * can write them as one space-separated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FDTD_INTERFACE
{
    public class PMLBoxList
    {
        /// <summary>
        /// The list is public, so callers can add or remove entries directly and skip the checks
        /// below.
        /// </summary>
        public List<PMLBox> pmlboxList;
        public PMLBoxList()
        {
            pmlboxList = new List<PMLBox>();
        }
        /// <summary>
        /// Adds the box only when no entry already refers to the same object. On a duplicate it
        /// returns false and leaves the list unchanged.
        /// </summary>
        public bool AddPMLBoxList(PMLBox pbox)
        {
            if (FindPMLBoxList(pbox))
            {
                pmlboxList.Add(pbox);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Appends without the duplicate check, so the same box can appear more than once; it
        /// always returns true.
        /// </summary>
        public bool AddAbsPMLBoxList(PMLBox pbox)
        {
            pmlboxList.Add(pbox);
            return true;
        }
        /// <summary>
        /// Negative or too-large indexes are ignored without an error.
        /// </summary>
        public void DeletePMLBoxList(int index)
        {
            if (index >= 0 && index < pmlboxList.Count)
            {
                pmlboxList.RemoveAt(index);
            }
        }
        /// <summary>
        /// Returns true when the box is absent and false when it is present, which is why
        /// AddPMLBoxList adds on a true result.
        /// </summary>
        public bool FindPMLBoxList(PMLBox pbox)
        {
            foreach (PMLBox mbox in pmlboxList)
            {
                if (mbox.Equals(pbox))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Walks the list to the given position and returns that entry, giving the same result as
        /// indexing; it returns null for an index outside 0 to Count-1.
        /// </summary>
        public PMLBox SelectPMLBox(int index)
        {
            if (index >= 0 && index < pmlboxList.Count)
            {
                int i = 0;
                foreach (PMLBox mbox in pmlboxList)
                {
                    if (i == index)
                    {
                        return mbox;
                    }
                    i++;
                }
            }
            return null;
        }
        /// <summary>
        /// Replaces the entry at index by inserting the new box there and then removing the old
        /// one, which has shifted to index+1. For example, [A,B,C] with index 1 and D becomes
        /// [A,D,B,C] and then [A,D,C]. It returns true for any valid index, even when that same box
        /// is already there, and false otherwise.
        /// </summary>
        public bool SetPMLBoxList(int index, PMLBox pbox)
        {
            if (index >= 0 && index < pmlboxList.Count)
            {
                if (SelectPMLBox(index) != pbox)
                {
                    pmlboxList.Insert(index, pbox);
                    pmlboxList.RemoveAt(index+1);
                }
                return true;
            }
            return false;
        }

        public int Count
        {
            get { return pmlboxList.Count; }
        }
        public void Clear()
        {
            pmlboxList.Clear();
        }
    }
    #region PMLBox
    public class PMLBox
    {
        public string PMLBoxName;
        public string matName;
        public int startSurfIndex;
        public int endSurfIndex;
        public int matConstIndex;
        public int dirX;
        public int dirY;
        public int dirZ;
        public double reductionX;
        public double reductionY;
        public double reductionZ;
        public int layerX;
        public int layerY;
        public int layerZ;
        public double taperX;
        public double taperY;
        public double taperZ;
        public PMLBox(string PMLBoxName, string matName, int startSurfIndex, int endSurfIndex, int matConstIndex,
                        int dirX, int dirY, int dirZ,
                        double reductionX, double reductionY, double reductionZ,
                        int layerX, int layerY, int layerZ,
                        double taperX, double taperY, double taperZ)
        {

            this.PMLBoxName = PMLBoxName;
            this.matName = matName;
            this.startSurfIndex = startSurfIndex;
            this.endSurfIndex = endSurfIndex;
            this.matConstIndex = matConstIndex;

            this.dirX = dirX;
            this.dirY = dirY;
            this.dirZ = dirZ;

            this.reductionX = reductionX;
            this.reductionY = reductionY;
            this.reductionZ = reductionZ;

            this.layerX = layerX;
            this.layerY = layerY;
            this.layerZ = layerZ;

            this.taperX = taperX;
            this.taperY = taperY;
            this.taperZ = taperZ;
        }
        //system text
        public string DataOut
        {
            get
            {
                // Joins all fields with single spaces in declaration order. The doubles use
                // ToString() under the current culture, so the decimal separator follows the
                // machine's settings.
                return PMLBoxName + " " + matName + " " + startSurfIndex.ToString() + " " + endSurfIndex.ToString() + " " + matConstIndex.ToString() + " " +
                    dirX.ToString() + " " + dirY.ToString() + " " + dirZ.ToString() + " " +
                    reductionX.ToString() + " " + reductionY.ToString() + " " + reductionZ.ToString() + " " +
                    layerX.ToString() + " " + layerY.ToString() + " " + layerZ.ToString() + " " +
                    taperX.ToString() + " " + taperY.ToString() + " " + taperZ.ToString();
            }
        }
        /// <summary>
        /// Performs an inclusive range test: with start 2 and end 5, indexes 2 and 5 give true
        /// while 6 gives false. If start is greater than end, every index gives false.
        /// </summary>
        public bool FindIndex(int index)
        {
            if (index >= startSurfIndex && index <= endSurfIndex)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
}
