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

		internal void Add(bool frontSide, PaintRecord newRec)
		{
			int num = (frontSide ? 0 : 1);
			InsertAt(frontSide, newRec, _program[num].Count);
		}

		internal void InsertAt(bool frontSide, PaintRecord newRec, int index)
		{
			int num = (frontSide ? 0 : 1);
			if (index <= 0)
			{
				_program[num].Insert(0, newRec);
				newRec.LineIndex = 0u;
			}
			else if (index >= _program[num].Count)
			{
				_program[num].Add(newRec);
				newRec.LineIndex = (uint)(_program[num].Count - 1);
			}
			else
			{
				_program[num].Insert(index, newRec);
				newRec.LineIndex = (uint)index;
			}
		}

		internal void DeleteAt(bool frontSide, int index)
		{
			int index2 = (frontSide ? 0 : 1);
			_program[index2].RemoveAt(index);
		}

		internal void ModifyAt(bool frontSide, PaintRecord newRec, int index)
		{
			int num = (frontSide ? 0 : 1);
			_program[num].RemoveAt(index);
			_program[num].Insert(index, newRec);
		}

		internal void MoveUp(bool frontSide, int index)
		{
			if (index <= 0)
			{
				return;
			}
			int index2 = (frontSide ? 0 : 1);
			PaintRecord item = _program[index2][index];
			_program[index2].RemoveAt(index);
			_program[index2].Insert(index - 1, item);
		}

		internal void MoveDown(bool frontSide, int index)
		{
			int index2 = (frontSide ? 0 : 1);
			if (index >= _program[index2].Count - 1)
			{
				return;
			}
			PaintRecord item = _program[index2][index];
			_program[index2].RemoveAt(index);
			_program[index2].Insert(index + 1, item);
		}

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

		internal bool Open(string pathfile)
		{
			bool flag = true;
			int num = 0;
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
					string text = streamReader.ReadLine();
					if (flag)
					{
						ReadHeader(text);
						flag = false;
					}
					else if (text.Equals(StringTable.Get(24600)))
					{
						num = 0;
					}
					else if (text.Equals(StringTable.Get(24614)))
					{
						num = 1;
					}
					else
					{
						_program[num].Add(new PaintRecord(text));
					}
				}
				streamReader.Close();
				return true;
			}
		}

		private void ReadHeader(string line)
		{
			string[] array = line.Split(new char[1] { ';' });
			string text = array[0];
			if (text == StringTable.Get(24632))
			{
				_type = TypePiece.Door;
			}
			else if (text == StringTable.Get(24626))
			{
				_type = TypePiece.Windows;
			}
			else if (text == StringTable.Get(24638))
			{
				_type = TypePiece.Box;
			}
			else if (text == StringTable.Get(24644))
			{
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
			_width = double.Parse(array[1]);
			_height = double.Parse(array[2]);
			if (array.Length >= 5)
			{
				_widthInner = double.Parse(array[3]);
				_heightInner = double.Parse(array[4]);
				if (array.Length > 5)
				{
					double.TryParse(array[5], out _edgesHeight);
				}
			}
			if (array.Length > 19)
			{
				_shapeOverlap[0] = double.Parse(array[6]);
				_shapeOverlap[1] = double.Parse(array[7]);
				_angleTriggerSpace[0] = double.Parse(array[8]);
				_angleTriggerSpace[1] = double.Parse(array[9]);
				_angleTriggerAngle[0] = double.Parse(array[10]);
				_angleTriggerAngle[1] = double.Parse(array[11]);
				_bStep[0] = double.Parse(array[12]);
				_bStep[1] = double.Parse(array[13]);
				_delay[0] = double.Parse(array[14]);
				_delay[1] = double.Parse(array[15]);
				_surfMinEmpty = double.Parse(array[16]);
				_surfMinLine = double.Parse(array[17]);
				_selectedMethod[0] = int.Parse(array[18]);
				_selectedMethod[1] = int.Parse(array[19]);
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

		internal void Save(bool frontSide, BinaryWriter bw)
		{
			int num = (frontSide ? 0 : 1);
			foreach (PaintRecord item in _program[num])
			{
				item.Write(bw);
			}
		}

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
