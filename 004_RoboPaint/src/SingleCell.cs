/*
 * Represents one grid cell by row, column and boolean value, with an X position and an optional Y
 * position that overrides a Y derived from the row. Cells sort by row alone and compare equal on
 * row, column and value.
 */
using System;

namespace RoboPaint
{
    public class SingleCell : IEquatable<SingleCell>, IComparable<SingleCell>
    {
        private double _positionX;
        private double _positionY;
        private int _verticalIndex;
        private int _horizontalIndex;
        private bool _value;
        private bool _Ycustom = false;
        public double Position { get => _positionX; set => _positionX = value; }
        /// <summary>
        /// Setting PositionY also turns on Ycustom, so CenterY then uses the stored value.
        /// </summary>
        public double PositionY { get => _positionY; set { _Ycustom = true; _positionY = value; } }
        public int HorizontalIndex => _horizontalIndex;
        public int VerticalIndex => _verticalIndex;
        public bool Value => _value;
        public float CenterX => (float)_positionX;
        /// <summary>
        /// Without a custom Y the centre is row*10+5, e.g. row 3 gives 35.
        /// </summary>
        public float CenterY => _Ycustom ? (float)_positionY : _verticalIndex * 10f + 5f;
        /// <summary>
        /// Clearing Ycustom makes CenterY fall back to the row-based value while the stored Y is
        /// kept.
        /// </summary>
        public bool Ycustom { get => _Ycustom; set => _Ycustom = value; }

        public SingleCell(Int32 nRow, Int32 nCol, Boolean value)
        {
            _verticalIndex = nRow;
            _horizontalIndex = nCol;
            _value = value;
        }
        internal SingleCell Clone()
        {
            return new SingleCell(_verticalIndex, _horizontalIndex, _value) { _positionX = _positionX, _positionY = _positionY, _Ycustom = _Ycustom };
        }

        internal void Reset()
        {
            _value = false;
        }

        internal void Invert()
        {
            _value = !_value;
        }

        public int CompareTo(SingleCell other)
        {
            if (other == null)
                return 1;

            if (other.VerticalIndex > VerticalIndex)
                return -1;
            else if (other.VerticalIndex < VerticalIndex)
                return 1;

            return 0;
        }

        /// <summary>
        /// Both positions and the Ycustom flag are ignored here.
        /// </summary>
        public bool Equals(SingleCell other)
        {
            return other.VerticalIndex == VerticalIndex && other.HorizontalIndex == HorizontalIndex && other.Value == Value;
        }
    }
}
