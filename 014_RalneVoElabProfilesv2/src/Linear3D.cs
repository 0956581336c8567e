using System;
using System.Collections.Generic;
using RalneVo.PrinefenMath;


namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Ha i dati di un profilo lineare.
	/// </summary>
	public class Linear3D:ElemInterface
	{
		#region COSTANTI
			private const double cMinLengthDifferentPoints = 1e-3;
		#endregion
		#region VARIABILI
			protected Delta _Delta;

			private Point3D _StartPoint;
			private Point3D _EndPoint;
			private double _MinLengthDifferentPoints;
			private double _Angle = 0.0;
		#endregion

		#region COSTRUTTORI
				/// <summary>
				/// Costruisce il profilo
				/// </summary>
				/// <param name="startPoint">Punto iniziale</param>
				/// <param name="endPoint">Punto finale</param>
				public Linear3D(Point3D startPoint, Point3D endPoint)
				{
					_StartPoint = new Point3D(startPoint);
					_EndPoint = new Point3D(endPoint);
					_Delta = new Delta();
					_Angle = Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X- StartPoint.X);
				}

			/// <summary>
				/// Costruisce il profilo
				/// </summary>
				/// <param name="x1">x coord Start</param>
				/// <param name="y1">y coord Start</param>
				/// <param name="z1">z coord Start</param>
				/// <param name="x2">x coord End</param>
				/// <param name="y2">y coord End</param>
				/// <param name="z2">z coord End</param>
				public Linear3D(double x1, double y1, double z1, double x2, double y2, double z2)
				{
					_StartPoint = new Point3D(x1, y1, z1);
					_EndPoint = new Point3D(x2, y2, z2);
					_Delta = new Delta();
					_Angle = Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X- StartPoint.X);
				}

				/// <summary>
				/// Costruisce da zero
				/// </summary>
				public Linear3D()
				{
					_Delta = new Delta();
				}

				/// <summary>
				/// Costruttore di copia
				/// </summary>
				/// <param name="copyfrom"></param>
				public Linear3D(Linear3D copyfrom)
				{
					_StartPoint = new Point3D(copyfrom.StartPoint);
					_EndPoint = new Point3D(copyfrom.EndPoint);
					_Delta = new Delta();
					dXYZ = copyfrom.dXYZ;
					MinLengthDifferentPoints = copyfrom.MinLengthDifferentPoints;
					_Angle = copyfrom.Angle;
				}

		#endregion

		#region PROPRIETA'
			public double Angle {get{return _Angle;} }

			/// <summary>
			/// Compete alla classe base. Proprietà di accesso alla distanza massima tra due punti di interpolazione.
			/// </summary>
			public double dXYZ
			{
				get{return _Delta.dXYZ;}
				set{_Delta.dXYZ = value;}
			}

			/// <summary>
			/// Restituisce la lunghezza.
			/// </summary>
			public double Length
			{
				get{return _StartPoint.DistanceFromPoint(_EndPoint);}
			}

			/// <summary>
			/// Indica la minima lunghezza per considerare distino un punto da un altro.
			/// </summary>
			public double MinLengthDifferentPoints
			{
				get
				{
					if (_MinLengthDifferentPoints <= 0.0)
					{
						return cMinLengthDifferentPoints;
					}
					else
					{
						return _MinLengthDifferentPoints;
					}
				}
				set 
				{
					if (value > 0.0)
					{
						_MinLengthDifferentPoints = value;
					}
					else
					{
						throw new ArgumentOutOfRangeException("Value must be > 0");
					}
				}
			}

			public Point3D StartPoint
			{
				get{return _StartPoint;}
				set
				{
					_StartPoint = new Point3D(value);
				}
			}
			public Point3D EndPoint
			{
				get{return _EndPoint;}
				set
				{
					_EndPoint = new Point3D(value);
				}
			}

			public double AngleOnPlaneXY
			{
				get{return Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X- StartPoint.X);}
			}
		#endregion

		#region METODI PUBLIC

			/// <summary>
			/// Resituisce il numero di micro segmenti in base alla lunghezza del segmento
			/// </summary>
			/// <returns></returns>
			public int GetnMicroByLengthMicro()
			{
				double dist = Length;

				if (dist >= MinLengthDifferentPoints)
				{
					return (int)Math.Ceiling(Length/dXYZ);
				}
				return 0;
			}

			/// <summary>
			/// Restituisce un array di punti di segmenti in base alla lunghezza indicata
			/// </summary>
			/// <returns></returns>
			public virtual List<PointOut> CreateMicroLinByLengthMicro(bool withStartPoint)
			{
				int k = GetnMicroByLengthMicro();
				List<PointOut> resList = new List<PointOut>(k + (withStartPoint?1:0));
				if (withStartPoint == true)
				{
					resList.Add(new PointOut(_StartPoint));
				}
				if (k > 0)
				{
					double dstep = Length/k;

					Vector3D v = new Vector3D(_StartPoint, _EndPoint);
					v.Normalize();

					for (int i = 1; i <= k; i++)
					{
						resList.Add( new PointOut(new PointOut(_StartPoint) + 
							new PointOut(v.X * (dstep * i),
							v.Y * (dstep * i),
							v.Z * (dstep * i))
							));
					}
				}	
				return resList;
			} //end of CreateMicroLinByLengthMicro
		
			/// <summary>
			/// Restituisce una copia delle proprietà in un altro oggetto
			/// </summary>
			/// <returns>Il nuovo oggetto creato.</returns>
			public Linear3D Clone()
			{
				Linear3D l = new Linear3D (_StartPoint, _EndPoint);
				l.dXYZ = dXYZ; 
				l.MinLengthDifferentPoints = MinLengthDifferentPoints;
				return l;
			}
			public virtual ElemType GetElemType()
			{
				return ElemType.Linear;
			}
			
		#endregion
	}
}
