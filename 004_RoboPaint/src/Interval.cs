/*
 * Interval holds a column range [Min, Max] for one row, with negative inputs clamped to zero.
 * CompareTo orders intervals by RowIndex alone, and Equals compares only RowIndex. So sorting puts
 * them in row order, and two intervals on the same row count as equal whatever their columns.
 * Intervals built from one column or fewer than two points are marked partial, and Fill widens
 * only those with the ranges of the neighbouring rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RoboPaint
{
    public class Interval: IEquatable<Interval>, IComparable<Interval>
    {
        public uint Max;
        public uint Min;
        public uint RowIndex;
        /// <summary>
        /// True when Min equals Max or when fewer than two points were given; Fill leaves the
        /// interval unchanged otherwise.
        /// </summary>
        private bool _partial;
        public Interval(int value,int rowIndex)
        {
            RowIndex = (uint) (rowIndex < 0 ? 0 : rowIndex);
            var val = value < 0 ? 0 : value;
            Min = (uint) val;
            Max = (uint) val;
            _partial = true;
        }

        public Interval(Interval inter)
        {
            Max = inter.Max;
            Min = inter.Min;
            RowIndex = inter.RowIndex;
            _partial = inter._partial;
        }

        public Interval(int value, int value2,int rowIndex)
        {
            RowIndex = (uint) (rowIndex < 0 ? 0 : rowIndex);
            // Arguments may come in either order, e.g. (7, -3) gives Min 0 and Max 7.
            Max = (uint) (Math.Max(value, value2) < 0 ? 0 : Math.Max(value, value2));
            Min = (uint) (Math.Min(value, value2) < 0 ? 0 : Math.Min(value, value2));
            _partial = Min == Max;
        }

        public Interval(List<PointProfile> lst, int rowIndex)
        {
            RowIndex = (uint) (rowIndex < 0 ? 0 : rowIndex);
            // Min starts at uint.MaxValue so the first point's column replaces it; an empty list
            // leaves Min and Max at 0.
            if (lst.Count > 0) Min = uint.MaxValue;
            foreach (var pr in lst)
            {
                Max = (uint)(Math.Max((long) pr.ColumnIndex, (long) Max) < 0L ? 0L : Math.Max((long) pr.ColumnIndex, (long) Max));
                Min = (uint)(Math.Min((uint)(pr.ColumnIndex < 0 ? 0 : pr.ColumnIndex), Min) < 0 ? 0 : Math.Min((uint)(pr.ColumnIndex < 0 ? 0 : pr.ColumnIndex), Min));
            }

            _partial = lst.Count < 2;
        }

        public int CompareTo(Interval other)
        {
            if (other == null) return 1;
            if (other.RowIndex > RowIndex) return -1;
            if (other.RowIndex < RowIndex) return 1;
            return 0;
        }
        public bool Equals(Interval other)
        {
            return other.RowIndex == RowIndex;
        }

        internal void Fill(int i, Interval intPrev, Interval intNext)
        {

            // Example: partial 5..5 with previous row 2..4 and next row 6..9 becomes 2..9.
            if (!_partial) return;
            if (intPrev == null)
            {
              Min =  Math.Min(Min,intNext.Min);
              Max = Math.Max(Max, intNext.Max);
                return;
            }


            if (intNext == null)
            {
                Min = Math.Min(Min, intPrev.Min);
                Max = Math.Max(Max, intPrev.Max);
                return;
            }
            Min = Math.Min(Min, Math.Min(intNext.Min, intPrev.Min));
            Max = Math.Max(Max, Math.Max(intNext.Max, intPrev.Max));

        }
    }
}
