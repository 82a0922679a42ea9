/*
 * Keeps an ordered list of RecSurf entries. It supports adding, removing, looking up and counting
 * them, and gives bounding-box extremes over the whole set. Entries are sorted into groups by the
 * start of matName: names starting with "%" are left out of every bound, and names starting with
 * "PML" are left out of the plain min/max bounds but kept in the p-prefixed ones. There are three
 * ways to add: one checks FindRecSurfList first, one appends without any check, and one places a
 * new entry before the first PML-named entry and bumps attBox on some entries. Every bound getter
 * returns 0.0 on an empty list.
 */
using System;
using System.Collections.Generic;

namespace FDTD_INTERFACE
{
    public class RecSurfList
    {
        /// <summary>
        /// Backing list. Its order matters because AddExPMLAbsRecSurfList inserts by position and
        /// SelectRecSurf and indexNumber work by position. It is public, so outside code can add to
        /// it without the checks in the add methods.
        /// </summary>
        public List<RecSurf> recSurfList;

        public RecSurfList()
        {
            this.recSurfList = new List<RecSurf>();
        }

        /// <summary>
        /// Adds rsf only when FindRecSurfList finds no existing entry that rejects it. Otherwise it
        /// returns false and leaves the list unchanged. On an empty list the add always succeeds.
        /// </summary>
        public bool AddRecSurfList(RecSurf rsf)
        {
            if (FindRecSurfList(rsf))
            {
                recSurfList.Add(rsf);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Appends without the FindRecSurfList check, so it can add entries that AddRecSurfList
        /// would reject. It always returns true.
        /// </summary>
        public bool AddAbsRecSurfList(RecSurf rsf)
        {
            recSurfList.Add(rsf);
            return true;
        }

        /// <summary>
        /// Add Absorbing Surfaces on the Top of all PML Surfaces
        /// </summary>
        public bool AddExPMLAbsRecSurfList(RecSurf rsf)
        {
            // -1 means no entry has "PML" anywhere in its name. The test here is Contains, while
            // CountNonPML and the bound getters test StartsWith.
            int IndexToInsert = -1;
            for(int rsfItem = 0; rsfItem < recSurfList.Count; rsfItem++)
            {
                if (recSurfList[rsfItem].matName.Contains("PML"))
                {
                    IndexToInsert = rsfItem;
                    break;
                }
            }

            if (IndexToInsert != -1)
            {
                // rsf goes just before the first PML match: [A, B, PML1] with index 2 becomes [A,
                // B, rsf, PML1].
                recSurfList.Insert(IndexToInsert, rsf);
                // This pass runs after the insert, so rsf itself is bumped if its boundCon is 1
                // and its name lacks "PML".
                for (int rsfItem = 0; rsfItem < recSurfList.Count; rsfItem++)
                {
                    if (recSurfList[rsfItem].boundCon == 1 && !(recSurfList[rsfItem].matName.Contains("PML")))
                            recSurfList[rsfItem].attBox++;
                }
            }
            else
            {
                // With no PML entry, rsf goes to the end and no entry's attBox changes.
                recSurfList.Add(rsf);                
            }

            return true;
        }

        public void DeleteRecSurfList(int index)
        {
            // Out-of-range indexes, negative ones included, are ignored without error.
            if (index >= 0 && index < recSurfList.Count)
                recSurfList.RemoveAt(index);
        }

        public bool FindRecSurfList(RecSurf rsf)
        {
            foreach (RecSurf rsfItem in recSurfList)
            {
                // A single result of 3 from any existing entry is enough to reject rsf. What 3
                // means is decided by RecSurf.FindCommonSurface.
                if (rsf.FindCommonSurface(rsfItem) == 3)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the list counting up to index, so it returns the same entry as recSurfList[index].
        /// For an out-of-range index it returns null instead of throwing.
        /// </summary>
        public RecSurf SelectRecSurf(int index)
        {
            if (index >= 0 && index < recSurfList.Count)
            {
                int count = 0;
                foreach (RecSurf rsfItem in recSurfList)
                {
                    if (count == index) return rsfItem;
                    count++;
                }
            }
            return null;
        }

        public int Count
        {
            get
            {
                return recSurfList.Count;
            }
        }

        /// <summary>
        /// Counts entries whose matName does not start with "PML"; entries starting with "%" are
        /// still counted. Each step calls SelectRecSurf, which walks from the start of the list.
        /// </summary>
        public int CountNonPML
        {
            get
            {
                int count = 0;
                for (int i = 0; i < Count; i++)
                {
                    if (!SelectRecSurf(i).matName.StartsWith("PML")) count++;
                }

                return count;
            }
        }

        public void Clear()
        {
            recSurfList.Clear();
        }

        /// <summary>
        /// Returns the position of the first entry for which rsf.Equals is true, or -1 if there is
        /// none. What counts as equal is up to RecSurf.Equals.
        /// </summary>
        public int indexNumber(RecSurf rsf)
        {
            for (int i = 0; i < recSurfList.Count; i++)
            {
                if (rsf.Equals(recSurfList[i])) return i;
            }

            return -1;
        }

        /// <summary>
        /// Gives the bound getters their seed: the first entry whose name does not start with "%",
        /// and also not with "PML" when skipPML is true. The fallback recSurfList[0] throws on an
        /// empty list, which is why every getter checks Count first.
        /// </summary>
        private RecSurf FirstIncluded(bool skipPML)
        {
            foreach (RecSurf rsf in recSurfList)
            {
                if (!rsf.matName.StartsWith("%") && !(skipPML && rsf.matName.StartsWith("PML"))) return rsf;
            }
            return recSurfList[0];
        }

        /// <summary>
        /// The seed is the first entry the loop would keep, falling back to entry 0 when no entry
        /// qualifies.
        /// </summary>
        public double minX
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    // Example: entries "%a" (minX -5), "Cu" (minX 2) and "PML1" (minX -10). The
                    // seed is Cu's 2 and the loop skips the other two, so minX is 2.
                    double minXValue = FirstIncluded(true).minX;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if(!rsf.matName.StartsWith("PML") && ! rsf.matName.StartsWith("%") && rsf.minX < minXValue) minXValue = rsf.minX;
                    }
                    return minXValue;
                }
                return 0.0;
            }

        }

        /// <summary>
        /// maxX, minY, maxY, minZ and maxZ repeat the minX pattern on their own axis and direction.
        /// Each seeds from FirstIncluded(true), and only entries starting with neither "PML" nor
        /// "%" can move the value.
        /// </summary>
        public double maxX
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxXValue = FirstIncluded(true).maxX;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("PML") && !rsf.matName.StartsWith("%") && rsf.maxX     > maxXValue) maxXValue = rsf.maxX;
                    }
                    return maxXValue;
                }
                return 0.0;
            }
        }

        public double minY
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double minYValue = FirstIncluded(true).minY;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("PML") && !rsf.matName.StartsWith("%") && rsf.minY < minYValue) minYValue = rsf.minY;
                    }
                    return minYValue;
                }
                return 0.0;
            }
        }

        public double maxY
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxYValue = FirstIncluded(true).maxY;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("PML") && !rsf.matName.StartsWith("%") && rsf.maxY > maxYValue) maxYValue = rsf.maxY;
                    }
                    return maxYValue;
                }
                return 0.0;
            }
        }

        public double minZ
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double minZValue = FirstIncluded(true).minZ;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("PML") && !rsf.matName.StartsWith("%") && rsf.minZ < minZValue) minZValue = rsf.minZ;
                    }
                    return minZValue;
                }
                return 0.0;
            }
        }

        public double maxZ
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxZValue = FirstIncluded(true).maxZ;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("PML") && !rsf.matName.StartsWith("%") && rsf.maxZ > maxZValue) maxZValue = rsf.maxZ;
                    }
                    return maxZValue;
                }
                return 0.0;
            }
        }


        /// <summary>
        /// The p-prefixed bounds drop only "%" entries, so PML entries count. With the minX example
        /// entries, the seed is Cu's 2 and PML1's -10 then lowers it, so pminX is -10.
        /// </summary>
        public double pminX
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double minXValue = FirstIncluded(false).minX;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.minX < minXValue) minXValue = rsf.minX;
                    }
                    return minXValue;
                }
                return 0.0;

            }

        }

        /// <summary>
        /// pmaxX and the other p-prefixed getters follow pminX on their own axis. If every entry
        /// starts with "%", the result is entry 0's value.
        /// </summary>
        public double pmaxX
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxXValue = FirstIncluded(false).maxX;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.maxX > maxXValue) maxXValue = rsf.maxX;
                    }
                    return maxXValue;
                }
                return 0.0;
            }
        }

        public double pminY
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double minYValue = FirstIncluded(false).minY;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.minY < minYValue) minYValue = rsf.minY;
                    }
                    return minYValue;
                }
                return 0.0;
            }
        }

        public double pmaxY
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxYValue = FirstIncluded(false).maxY;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.maxY > maxYValue) maxYValue = rsf.maxY;
                    }
                    return maxYValue;
                }
                return 0.0;
            }
        }

        public double pminZ
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double minZValue = FirstIncluded(false).minZ;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.minZ < minZValue) minZValue = rsf.minZ;
                    }
                    return minZValue;
                }
                return 0.0;
            }
        }

        public double pmaxZ
        {
            get
            {
                if (recSurfList.Count > 0)
                {
                    double maxZValue = FirstIncluded(false).maxZ;
                    foreach (RecSurf rsf in recSurfList)
                    {
                        if (!rsf.matName.StartsWith("%") && rsf.maxZ > maxZValue) maxZValue = rsf.maxZ;
                    }
                    return maxZValue;
                }
                return 0.0;
            }
        }
    }
}
