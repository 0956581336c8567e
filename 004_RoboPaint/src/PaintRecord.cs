/*
 * Represents one line of a paint program as sixteen public fields. It converts that line to and
 * from a text format and a binary layout, both using the same field order. The string constructor
 * parses what Write(StreamWriter) produces, and Clone gives an independent copy for editing.
 */
using System.IO;

namespace RoboPaint
{
	public class PaintRecord
	{
		public const uint GUN1 = 1u;

		public const uint GUN2 = 2u;

		public const uint GUN3 = 3u;

		public const uint GUN4 = 4u;

		public const int LENGTH_SHORT = 54;

		public uint LineIndex;

		public FaceSide EdgeSurface;

		public double Zvalue;

		public double Avalue;

		public double Bvalue;

		public double Step;

		public double Right;

		public double Left;

		public double Offset;

		public double Edge;

		public uint Repeat;

		public uint MaskGuns;

		public double Open;

		public double Close;

		public double Speed;

		public double Delay;

		public PaintRecord()
		{
		}

		/// <summary>
		/// Copies each argument straight into its field; the first parameter becomes LineIndex.
		/// </summary>
		public PaintRecord(uint LineInde, FaceSide EdgeSurface, double Zvalue, double Avalue, double Bvalue, double Step, double Right, double Left, double Offset, double Edge, uint Repeat, uint MaskGuns, double Open, double Close, double Speed, double Delay)
		{
			LineIndex = LineInde;
			this.EdgeSurface = EdgeSurface;
			this.Zvalue = Zvalue;
			this.Avalue = Avalue;
			this.Bvalue = Bvalue;
			this.Step = Step;
			this.Right = Right;
			this.Left = Left;
			this.Offset = Offset;
			this.Edge = Edge;
			this.Repeat = Repeat;
			this.MaskGuns = MaskGuns;
			this.Open = Open;
			this.Close = Close;
			this.Speed = Speed;
			this.Delay = Delay;
		}

		/// <summary>
		/// Expects fields in Write order, split on ';'. Fewer than 15 fields throws
		/// IndexOutOfRangeException, while a 15-field line is accepted with Delay set to 0.
		/// EdgeSurface is parsed as a short and cast to the enum, matching how Write outputs it.
		/// </summary>
		public PaintRecord(string line)
		{
			string[] fields = line.Split(new char[1] { ';' });
			LineIndex = uint.Parse(fields[0]);
			EdgeSurface = (FaceSide)short.Parse(fields[1]);
			Zvalue = double.Parse(fields[2]);
			Avalue = double.Parse(fields[3]);
			Bvalue = double.Parse(fields[4]);
			Step = double.Parse(fields[5]);
			Right = double.Parse(fields[6]);
			Left = double.Parse(fields[7]);
			Offset = double.Parse(fields[8]);
			Edge = double.Parse(fields[9]);
			Repeat = uint.Parse(fields[10]);
			MaskGuns = uint.Parse(fields[11]);
			Open = double.Parse(fields[12]);
			Close = double.Parse(fields[13]);
			Speed = double.Parse(fields[14]);
			if (fields.Length > 15)
			{
				Delay = double.Parse(fields[15]);
			}
			else
			{
				Delay = 0.0;
			}
		}

		/// <summary>
		/// Writes 16 values with a separator between each pair and none at the end, so the string
		/// constructor's split yields exactly 16 fields.
		/// </summary>
		internal void Write(StreamWriter sw)
		{
			sw.WriteLine(string.Concat(new object[31]
			{
				LineIndex, StringTable.Get(1092), (short)EdgeSurface, StringTable.Get(1092), Zvalue, StringTable.Get(1092), Avalue, StringTable.Get(1092), Bvalue, StringTable.Get(1092),
				Step, StringTable.Get(1092), Right, StringTable.Get(1092), Left, StringTable.Get(1092), Offset, StringTable.Get(1092), Edge, StringTable.Get(1092), Repeat, StringTable.Get(1092), MaskGuns,
				StringTable.Get(1092), Open, StringTable.Get(1092), Close, StringTable.Get(1092), Speed, StringTable.Get(1092), Delay
			}));
		}

		/// <summary>
		/// Each record has a fixed size. LineIndex, Repeat and MaskGuns are written as 4-byte
		/// unsigned values and EdgeSurface is widened from short to a 4-byte int. The 12 doubles
		/// take 8 bytes each, for 112 bytes per record.
		/// </summary>
		internal void Write(BinaryWriter bw)
		{
			bw.Write(LineIndex);
			bw.Write((int)(short)EdgeSurface);
			bw.Write(Zvalue);
			bw.Write(Avalue);
			bw.Write(Bvalue);
			bw.Write(Step);
			bw.Write(Right);
			bw.Write(Left);
			bw.Write(Offset);
			bw.Write(Edge);
			bw.Write(Repeat);
			bw.Write(MaskGuns);
			bw.Write(Open);
			bw.Write(Close);
			bw.Write(Speed);
			bw.Write(Delay);
		}

		/// <summary>
		/// Copies field by field; every field is a value type, so the copy shares no state with the
		/// original.
		/// </summary>
		internal PaintRecord Clone()
		{
			return new PaintRecord
			{
				LineIndex = LineIndex,
				EdgeSurface = EdgeSurface,
				Zvalue = Zvalue,
				Avalue = Avalue,
				Bvalue = Bvalue,
				Step = Step,
				Right = Right,
				Left = Left,
				Offset = Offset,
				Edge = Edge,
				Repeat = Repeat,
				MaskGuns = MaskGuns,
				Open = Open,
				Close = Close,
				Speed = Speed,
				Delay = Delay
			};
		}
	}
}
