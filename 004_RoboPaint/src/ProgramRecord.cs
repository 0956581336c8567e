/*
 * A flat record of five integers and thirteen doubles that can be copied and written to a binary
 * stream.
 */
using System.IO;

namespace RoboPaint
{
    public class ProgramRecord
    {
        public int CodOp;
        public int Rep;
        public int Guns;
        public int Int1;
        public int Int2;
        public double PX;
        public double PY;
        public double PZ;
        public double PA;
        public double PB;
        public double IniX;
        public double IniY;
        public double Open;
        public double Close;
        public double Speed;
        public double Fp1;
        public double Fp2;
        public double Fp3;

        /// <summary>
        /// Writes the fields in declaration order with no header or length prefix: five 4-byte
        /// ints, then thirteen 8-byte doubles, 124 bytes per record. Any reader must use exactly
        /// this order, and adding or reordering fields changes the layout.
        /// </summary>
        internal void WriteData(BinaryWriter bw)
        {
            bw.Write(CodOp);
            bw.Write(Rep);
            bw.Write(Guns);
            bw.Write(Int1);
            bw.Write(Int2);
            bw.Write(PX);
            bw.Write(PY);
            bw.Write(PZ);
            bw.Write(PA);
            bw.Write(PB);
            bw.Write(IniX);
            bw.Write(IniY);
            bw.Write(Open);
            bw.Write(Close);
            bw.Write(Speed);
            bw.Write(Fp1);
            bw.Write(Fp2);
            bw.Write(Fp3);
        }

        /// <summary>
        /// Copies all eighteen fields into a new record; every field is a value type, so the copy
        /// shares nothing with this one.
        /// </summary>
        internal ProgramRecord Clone()
        {
            return new ProgramRecord()
            {
                CodOp = CodOp,
                Rep = Rep,
                Guns = Guns,
                Int1 = Int1,
                Int2 = Int2,
                PX = PX,
                PY = PY,
                PZ = PZ,
                PA = PA,
                PB = PB,
                IniX = IniX,
                IniY = IniY,
                Open = Open,
                Close = Close,
                Speed = Speed,
                Fp1 = Fp1,
                Fp2 = Fp2,
                Fp3 = Fp3,
            };
        }
    }
}
