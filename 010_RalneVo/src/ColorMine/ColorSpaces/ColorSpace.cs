/*
 * Base for colour value types that convert into one another by way of RGB: To<T> clones the value
 * when T is already its type and otherwise builds a new T from ToRgb().
 */
namespace ColorMine.ColorSpaces
{
    using System.Runtime.CompilerServices;
    using ColorMine.ColorSpaces.Comparisons;

    public abstract class ColorSpace : IColorSpace
    {
        public abstract void Initialize(IRgb color);
        public abstract IRgb ToRgb();
        public abstract double[] Ordinals { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Compare(IColorSpace compareToValue, IColorSpaceComparison comparer)
        {
            return comparer.Compare(this, compareToValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T To<T>()
            where T : IColorSpace, new()
        {
            // MemberwiseClone is shallow; for Rgb and Xyz, whose fields are plain doubles, the
            // clone shares nothing with the original.
            if (typeof(T) == GetType())
                return (T)MemberwiseClone();

            T result = new T();
            result.Initialize(ToRgb());
            return result;
        }
    }
}
