/*
 * Holds a two-sided paint program together with the piece dimensions and per-side tuning values.
 * It either saves everything as a text file whose lines Open splits on ';', or streams one side's
 * records as binary. Every editing method maps its frontSide flag to list 0 for front or list 1
 * for back. Save writes a header line, a front marker, the front records, a back marker and the
 * back records. Open reverses this: ReadHeader parses the first line, and each marker line
 * switches which list the following lines go into.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RoboPaint
{
	internal class PaintPlan
	{
		private List<PaintRecord>[] _program;

		private double _width;

		private double _height;

		private double _widthInner;

		private double _heightInner;

		private double _edgesHeight;

		private TypePiece _type;

		/// <summary>
		/// One entry per side, front at index 0 and back at index 1; the constructor allocates each
		/// with length 2, which Save, ReadHeader and the Array.Clear calls rely on.
		/// </summary>
		private double[] _shapeOverlap;

		private double[] _angleTriggerSpace;

		private double[] _angleTriggerAngle;

		private double[] _bStep;

		private double[] _delay;

		private int[] _selectedMethod;

		private double _surfMinEmpty;

		private double _surfMinLine;

		public TypePiece Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
			}
		}

		public double Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}

		public double InnerHeight
		{
			get
			{
				return _heightInner;
			}
			set
			{
				_heightInner = value;
			}
		}

		public double InnerWidth
		{
			get
			{
				return _widthInner;
			}
			set
			{
				_widthInner = value;
			}
		}

		public double EdgesHeight
		{
			get
			{
				return _edgesHeight;
			}
			set
			{
				_edgesHeight = value;
			}
		}

		/// <summary>
		/// Returns the live front list itself, so changes a caller makes to it change the plan
		/// directly.
		/// </summary>
		internal List<PaintRecord> ProgramFront
		{
			get
			{
				return _program[0];
			}
		}

		internal List<PaintRecord> ProgramBack
		{
			get
			{
				return _program[1];
			}
		}

		public double[] ShapeOverlap
		{
			get
			{
				return _shapeOverlap;
			}
			set
			{
				_shapeOverlap = value;
			}
		}

		public double[] AngleTriggerSpace
		{
			get
			{
				return _angleTriggerSpace;
			}
			set
			{
				_angleTriggerSpace = value;
			}
		}

		public double[] AngleTriggerAngle
		{
			get
			{
				return _angleTriggerAngle;
			}
			set
			{
				_angleTriggerAngle = value;
			}
		}

		public double[] BStep
		{
			get
			{
				return _bStep;
			}
			set
			{
				_bStep = value;
			}
		}

		public double[] PulseDelay
		{
			get
			{
				return _delay;
			}
			set
			{
				_delay = value;
			}
		}

		public double SurfMinEmpty
		{
			get
			{
				return _surfMinEmpty;
			}
			set
			{
				_surfMinEmpty = value;
			}
		}

		public double SurfMinLine
		{
			get
			{
				return _surfMinLine;
			}
			set
			{
				_surfMinLine = value;
			}
		}

		public int[] SelectedMethod
		{
			get
			{
				return _selectedMethod;
			}
			set
			{
				_selectedMethod = value;
			}
		}

		/// <summary>
		/// Allocates every per-side array and both program lists so a fresh plan can be edited or
		/// saved before any file is opened.
		/// </summary>
		internal PaintPlan()
		{
			_shapeOverlap = new double[2];
			_angleTriggerSpace = new double[2];
			_angleTriggerAngle = new double[2];
			_bStep = new double[2];
			_delay = new double[2];
			_selectedMethod = new int[2];
			_program = new List<PaintRecord>[2];
			_program[0] = new List<PaintRecord>();
			_program[1] = new List<PaintRecord>();
		}

		/// <summary>
		/// Passes the current count, which InsertAt treats as the append case, so the new record
		/// gets LineIndex Count-1 after the add.
		/// </summary>
		internal void Add(bool frontSide, PaintRecord newRec)
		{
			int side = (frontSide ? 0 : 1);
			InsertAt(frontSide, newRec, _program[side].Count);
		}

		/// <summary>
		/// Clamps the index instead of throwing: 0 or below inserts at the front, and at or past
		/// the count appends. Only the new record's LineIndex is set, to its 0-based position;
		/// records it shifts keep their old values until AdjustIndexes runs. Example: with 3
		/// records, index 7 appends and sets LineIndex to 3.
		/// </summary>
		internal void InsertAt(bool frontSide, PaintRecord newRec, int index)
		{
			int side = (frontSide ? 0 : 1);
			if (index <= 0)
			{
				_program[side].Insert(0, newRec);
				newRec.LineIndex = 0u;
			}
			else if (index >= _program[side].Count)
			{
				_program[side].Add(newRec);
				newRec.LineIndex = (uint)(_program[side].Count - 1);
			}
			else
			{
				_program[side].Insert(index, newRec);
				newRec.LineIndex = (uint)index;
			}
		}

		/// <summary>
		/// Does not clamp like InsertAt; an index outside the list throws from List.RemoveAt, and
		/// later records keep their LineIndex values.
		/// </summary>
		internal void DeleteAt(bool frontSide, int index)
		{
			int side = (frontSide ? 0 : 1);
			_program[side].RemoveAt(index);
		}

		/// <summary>
		/// Replaces the record at the same position by removing and reinserting; newRec keeps
		/// whatever LineIndex it already carries.
		/// </summary>
		internal void ModifyAt(bool frontSide, PaintRecord newRec, int index)
		{
			int side = (frontSide ? 0 : 1);
			_program[side].RemoveAt(index);
			_program[side].Insert(index, newRec);
		}

		/// <summary>
		/// Index 0 has nothing above it and returns unchanged. Example: index 2 is removed and
		/// reinserted at 1, so the record formerly at 1 moves to 2.
		/// </summary>
		internal void MoveUp(bool frontSide, int index)
		{
			if (index <= 0)
			{
				return;
			}
			int side = (frontSide ? 0 : 1);
			PaintRecord item = _program[side][index];
			_program[side].RemoveAt(index);
			_program[side].Insert(index - 1, item);
		}

		/// <summary>
		/// The last position (Count-1) and beyond return unchanged; on an empty list Count-1 is -1,
		/// so any non-negative index returns.
		/// </summary>
		internal void MoveDown(bool frontSide, int index)
		{
			int side = (frontSide ? 0 : 1);
			if (index >= _program[side].Count - 1)
			{
				return;
			}
			PaintRecord item = _program[side][index];
			_program[side].RemoveAt(index);
			_program[side].Insert(index + 1, item);
		}

		/// <summary>
		/// Any existing file is deleted first. The header carries the type code and 19 values, each
		/// followed by the separator, so ReadHeader's split yields 21 fields and passes its
		/// fields.Length &gt; 19 check. The two marker lines must match the strings Open compares
		/// against.
		/// </summary>
		internal void Save(string pathfile)
		{
			if (File.Exists(pathfile))
			{
				File.Delete(pathfile);
			}
			using (StreamWriter streamWriter = new StreamWriter(pathfile))
			{
				streamWriter.WriteLine(string.Concat(new object[40]
				{
					GetTypeLetter(), StringTable.Get(1092), _width, StringTable.Get(1092), _height, StringTable.Get(1092), _widthInner, StringTable.Get(1092), _heightInner, StringTable.Get(1092),
					_edgesHeight, StringTable.Get(1092), _shapeOverlap[0], StringTable.Get(1092), _shapeOverlap[1], StringTable.Get(1092), _angleTriggerSpace[0], StringTable.Get(1092), _angleTriggerSpace[1], StringTable.Get(1092),
					_angleTriggerAngle[0], StringTable.Get(1092), _angleTriggerAngle[1], StringTable.Get(1092), _bStep[0], StringTable.Get(1092), _bStep[1], StringTable.Get(1092), _delay[0], StringTable.Get(1092), _delay[1],
					StringTable.Get(1092), _surfMinEmpty, StringTable.Get(1092), _surfMinLine, StringTable.Get(1092), _selectedMethod[0], StringTable.Get(1092), _selectedMethod[1], StringTable.Get(1092)
				}));
				streamWriter.WriteLine(StringTable.Get(24600));
				foreach (PaintRecord item in _program[0])
				{
					item.Write(streamWriter);
				}
				streamWriter.WriteLine(StringTable.Get(24614));
				foreach (PaintRecord item2 in _program[1])
				{
					item2.Write(streamWriter);
				}
				streamWriter.Close();
			}
		}

		/// <summary>
		/// Shape and ShapeCamera share one code, so a reloaded file gets whichever of the two
		/// ReadHeader picks from the camera setting, not the type that was saved. Any other type,
		/// such as Cabinet, writes the fallback code that ReadHeader maps back to Cabinet.
		/// </summary>
		private string GetTypeLetter()
		{
			switch (_type)
			{
			case TypePiece.Windows:
				return StringTable.Get(24626);
			case TypePiece.Door:
				return StringTable.Get(24632);
			case TypePiece.Box:
				return StringTable.Get(24638);
			case TypePiece.Shape:
				return StringTable.Get(24644);
			case TypePiece.ShapeCamera:
				return StringTable.Get(24644);
			default:
				return StringTable.Get(24650);
			}
		}

		/// <summary>
		/// Returns false and leaves the current program untouched when the file is missing.
		/// Otherwise both lists are cleared before reading, so an exception from a bad line leaves
		/// them holding only what was read so far. Lines before any marker go to the front list
		/// because side starts at 0, and marker lines produce no record.
		/// </summary>
		internal bool Open(string pathfile)
		{
			bool firstLine = true;
			int side = 0;
			if (!File.Exists(pathfile))
			{
				return false;
			}
			_program[0].Clear();
			_program[1].Clear();
			using (StreamReader streamReader = new StreamReader(pathfile))
			{
				while (!streamReader.EndOfStream)
				{
					string line = streamReader.ReadLine();
					if (firstLine)
					{
						ReadHeader(line);
						firstLine = false;
					}
					else if (line.Equals(StringTable.Get(24600)))
					{
						side = 0;
					}
					else if (line.Equals(StringTable.Get(24614)))
					{
						side = 1;
					}
					else
					{
						_program[side].Add(new PaintRecord(line));
					}
				}
				streamReader.Close();
				return true;
			}
		}

		/// <summary>
		/// Reads fields by position. Width and height are required, the inner sizes need at least 5
		/// fields, and the edges height needs a 6th. The per-side tuning values need more than 19
		/// fields; otherwise they are reset to zero rather than kept from the previous plan.
		/// </summary>
		private void ReadHeader(string line)
		{
			string[] fields = line.Split(new char[1] { ';' });
			string typeName = fields[0];
			if (typeName == StringTable.Get(24632))
			{
				_type = TypePiece.Door;
			}
			else if (typeName == StringTable.Get(24626))
			{
				_type = TypePiece.Windows;
			}
			else if (typeName == StringTable.Get(24638))
			{
				_type = TypePiece.Box;
			}
			else if (typeName == StringTable.Get(24644))
			{
				// The same stored code becomes ShapeCamera when NonVolatileData reports the camera
				// system enabled, so the resulting type depends on that setting at load time.
				if (!NonVolatileData.CameraSystemEnabled)
				{
					_type = TypePiece.Shape;
				}
				else
				{
					_type = TypePiece.ShapeCamera;
				}
			}
			else
			{
				_type = TypePiece.Cabinet;
			}
			_width = double.Parse(fields[1]);
			_height = double.Parse(fields[2]);
			if (fields.Length >= 5)
			{
				_widthInner = double.Parse(fields[3]);
				_heightInner = double.Parse(fields[4]);
				if (fields.Length > 5)
				{
					// Unlike the other fields, a value that does not parse here leaves
					// _edgesHeight at 0 instead of throwing.
					double.TryParse(fields[5], out _edgesHeight);
				}
			}
			if (fields.Length > 19)
			{
				_shapeOverlap[0] = double.Parse(fields[6]);
				_shapeOverlap[1] = double.Parse(fields[7]);
				_angleTriggerSpace[0] = double.Parse(fields[8]);
				_angleTriggerSpace[1] = double.Parse(fields[9]);
				_angleTriggerAngle[0] = double.Parse(fields[10]);
				_angleTriggerAngle[1] = double.Parse(fields[11]);
				_bStep[0] = double.Parse(fields[12]);
				_bStep[1] = double.Parse(fields[13]);
				_delay[0] = double.Parse(fields[14]);
				_delay[1] = double.Parse(fields[15]);
				_surfMinEmpty = double.Parse(fields[16]);
				_surfMinLine = double.Parse(fields[17]);
				_selectedMethod[0] = int.Parse(fields[18]);
				_selectedMethod[1] = int.Parse(fields[19]);
			}
			else
			{
				Array.Clear(_shapeOverlap, 0, 2);
				Array.Clear(_angleTriggerSpace, 0, 2);
				Array.Clear(_angleTriggerAngle, 0, 2);
				Array.Clear(_bStep, 0, 2);
				Array.Clear(_delay, 0, 2);
				Array.Clear(_selectedMethod, 0, 2);
				_surfMinEmpty = 0.0;
				_surfMinLine = 0.0;
			}
		}

		/// <summary>
		/// Writes only the records of one side, with no header or markers; the caller owns the
		/// writer and any framing around the records.
		/// </summary>
		internal void Save(bool frontSide, BinaryWriter bw)
		{
			int side = (frontSide ? 0 : 1);
			foreach (PaintRecord item in _program[side])
			{
				item.Write(bw);
			}
		}

		/// <summary>
		/// Renumbers every record in both lists to its 1-based position, so the first record of
		/// each side gets 1, whereas InsertAt numbers from 0.
		/// </summary>
		internal void AdjustIndexes()
		{
			for (int i = 0; i < _program.Length; i++)
			{
				for (int j = 0; j < _program[i].Count; j++)
				{
					_program[i][j].LineIndex = (uint)(j + 1);
				}
			}
		}
	}
}
