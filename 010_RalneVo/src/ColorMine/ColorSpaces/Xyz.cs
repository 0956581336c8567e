/*
 * XYZ colour value holding three doubles, converted to and from RGB through XyzConverter, with
 * Ordinals giving X, Y and Z in that order for copying between instances.
 */
namespace ColorMine.ColorSpaces
{
    using System;
    using System.Runtime.CompilerServices;
    using ColorMine.ColorSpaces.Conversions;

    public class Xyz : ColorSpace, IXyz
    {
        private double x;
        private double y;
        private double z;

        public double X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return x; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { x = value; }
        }

        public double Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return y; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { y = value; }
        }

        public double Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return z; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { z = value; }
        }

        /// <summary>
        /// X, Y and Z stay at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xyz() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xyz(double xValue, double yValue, double zValue)
        {
            X = xValue;
            Y = yValue;
            Z = zValue;
        }

        /// <summary>
        /// An Xyz argument is memberwise cloned by To&lt;Xyz&gt; and its values copied; any other
        /// colour space is first turned into RGB and then into a new Xyz.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xyz(IColorSpace color)
        {
            Ordinals = color.To<Xyz>().Ordinals;
        }

        /// <summary>
        /// Takes indices 0 to 2; fewer than three entries throw, and more are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Xyz(double[] ordinals)
        {
            Ordinals = ordinals;
        }

        /// <summary>
        /// ColorSpace.To calls this on a newly constructed Xyz, passing the RGB form of the value
        /// being converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(IRgb color)
        {
            XyzConverter.ToColorSpace(color, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Same separator as Rgb.ToString, with X, Y and Z labels.
            return String.Join(w.ResourceStrings.Get(5234), new[] {w.ResourceStrings.Get(5272) + X, w.ResourceStrings.Get(5282) + Y, w.ResourceStrings.Get(5292) + Z});
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRgb ToRgb()
        {
            return XyzConverter.ToColor(this);
        }

        /// <summary>
        /// Each get returns a fresh array, so edits to it are lost; the setter needs at least three
        /// entries. Sealed, so the constructors' assignments always run this version.
        /// </summary>
        public override sealed double[] Ordinals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new[] {X, Y, Z}; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                X = value[0];
                Y = value[1];
                Z = value[2];
            }
        }
    }
}
