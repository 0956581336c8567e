/*
 * RGB colour value holding three doubles without range checks, converted to other spaces through
 * ColorSpace.To and exposed as an R, G, B Ordinals array.
 */
namespace ColorMine.ColorSpaces
{
    using System;
    using System.Runtime.CompilerServices;
    using ColorMine.ColorSpaces.Conversions;

    public class Rgb : ColorSpace, IRgb
    {
        private double red;
        private double green;
        private double blue;

        public double R
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return red; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { red = value; }
        }

        public double G
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return green; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { green = value; }
        }

        public double B
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return blue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { blue = value; }
        }

        /// <summary>
        /// R, G and B stay at zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rgb() {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rgb(double r, double g, double b)
        {
            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// For an Rgb argument To&lt;Rgb&gt; returns a memberwise clone whose values are copied;
        /// any other colour space goes through its ToRgb first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rgb(IColorSpace color)
        {
            Ordinals = color.To<Rgb>().Ordinals;
        }

        /// <summary>
        /// Reads indices 0 to 2 through the Ordinals setter; a shorter array throws and extra
        /// entries are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rgb(double[] ordinals)
        {
            Ordinals = ordinals;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Initialize(IRgb color)
        {
            RgbConverter.ToColorSpace(color, this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Uses the same separator as Xyz.ToString, with one label before each of R, G and B.
            return String.Join(w.ResourceStrings.Get(5234), new[] {w.ResourceStrings.Get(5242) + R, w.ResourceStrings.Get(5252) + G, w.ResourceStrings.Get(5262) + B});
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRgb ToRgb()
        {
            return RgbConverter.ToColor(this);
        }

        /// <summary>
        /// The getter builds a new array on every call, so writing into it leaves the colour
        /// unchanged; assigning a whole array is the only way to change values through Ordinals.
        /// Sealed, so constructors that set Ordinals always run this version.
        /// </summary>
        public override sealed double[] Ordinals
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new[] {R, G, B}; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                R = value[0];
                G = value[1];
                B = value[2];
            }
        }
    }
}
