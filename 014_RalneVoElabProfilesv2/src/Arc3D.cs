using System;
using System.Collections.Generic;
using RalneVo.PrinefenMath;

namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Ha i dati di un profilo circolare.
	/// </summary>
	public class Arc3D:ElemInterface
	{
		#region COSTANTI
			/// <summary>
			/// Il raggio di arco minimo per il quale si tiene conto dell'arco. Se il raggio
			/// è minore verrà saltato.
			/// </summary>
			protected const double cMinRadiusForNotIgnore = 0.1;
			#endregion
	
	
		#region VARIABILI
			protected Delta _Delta;

			private Arc _Arc;
			private double _Zini, _ZFin;
			private double _MinRadiusForNotIgnore = 0.0;
		#endregion

		#region PROPRIETA'
			/// <summary>
			/// Proprietà di accesso al raggio minimo per il quale l'arco non viene ignorato.
			/// </summary>
			public double MinRadiusForNotIgnore
			{
				get 
				{
					if (_MinRadiusForNotIgnore > 0)
					{
						return _MinRadiusForNotIgnore; 
					}
					return cMinRadiusForNotIgnore;
				}
				set
				{
					if (value > 0)
					{
						_MinRadiusForNotIgnore = value; 
					}
					else
					{
						throw new ArgumentOutOfRangeException("Value must be > 0");
					}
				}
			}		

			public Point3D StartPoint
			{
				get{return new Point3D(_Arc.InitialPoint.X, _Arc.InitialPoint.Y, _Zini);}
				set{_Arc.InitialPoint = new Point2D(value); _Zini = value.Z;}
			}

			public Point3D MiddlePoint
			{
				get
				{
					Point2D c = _Arc.MiddlePoint;
					return new Point3D(c.X, c.Y, (_ZFin + _Zini)/2.0);
				}
			}

			public Point3D EndPoint
			{
				get{return new Point3D(_Arc.FinalPoint.X, _Arc.FinalPoint.Y, _ZFin);}
				set{_Arc.FinalPoint = new Point2D(value); _ZFin = value.Z;}
			}

			public Point2D CenterPoint
			{
				get{return new Point2D(_Arc.CenterPoint);}
				set{_Arc.CenterPoint = new Point2D(value);}
			}

			/// <summary>
			/// Indica se l'arco è in senso orario (false) o anti-orario (true).
			/// </summary>
			public bool Ccw
			{
				get{return _Arc.Ccw;}
				set{_Arc.Ccw = value;}
			}

			public double CordalError
			{
				get{return _Delta.ErrCord;}
				set{_Delta.ErrCord = value;}
			}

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
				get{return Math.Sqrt(Math.Pow(_Arc.Length, 2) + Math.Pow(_ZFin - _Zini, 2));}
			}
		#endregion

		#region PROPRIETA'
			public double StartAngle{get{return _Arc.InitialAngle;}}
			public double FinalAngle{get{return _Arc.FinalAngle;}}
			public double TotalAngle{get{return _Arc.TotalAngle;}}
			public double Radius{get{return _Arc.Radius;}}
			public double TanIn{get{return _Arc.TanIn;}}
			public double TanOut{get{return _Arc.TanOut;}}

		#endregion
		#region COSTRUTTORI

			/// <summary>
			/// Costruisce il profilo partendo da un arco nel piano XY e dalle quote Z iniziale e finale.
			/// </summary>
			/// <param name="pArc">Arco nel piano XY</param>
			/// <param name="zIni">Coordinata iniziale</param>
			/// <param name="zFin">Coordinata finale</param>
			public Arc3D(Arc pArc, double zIni, double zFin)
			{
				_Arc = new Arc(pArc);
				_Zini = zIni;
				_ZFin = zFin;
				_Delta = new Delta();
			}

			/// <summary>
			/// Costruttore che mette le grandezze necessarie senza fare alcun assestamento.
			/// </summary>
			/// <param name="xi">xcoord Start</param>
			/// <param name="yi">ycoord Start</param>
			/// <param name="zi">zcoord Start</param>
			/// <param name="xf">xcoord End</param>
			/// <param name="yf">ycoord End</param>
			/// <param name="zf">zcoord End</param>
			/// <param name="xc">Center xcoord</param>
			/// <param name="yc">Center ycoord</param>
			/// <param name="ccw">Direzione dell'arco</param>
			public Arc3D(double xi, double yi, double zi, double xf, double yf, double zf, double xc, double yc, bool ccw)
			{
				_Arc = new Arc(new Point2D(xi, yi), new Point2D(xf, yf), new Point2D(xc, yc), ccw);
				_Zini = zi;
				_ZFin = zf;
				_Delta = new Delta();
			}

			/// <summary>
			/// Costruisce l'arco in base ad almeno 3 punti: START, END e CENTER
			/// </summary>
			/// <param name="startPoint">Punto di partenza arco</param>
			/// <param name="finalPoint">Punto finale dell'arco</param>
			/// <param name="centerPoint">Centro dell'arco</param>
			/// <param name="ccw">Indica il senso dell'arco</param>
			public Arc3D(Point3D startPoint, Point3D finalPoint, Point2D centerPoint, bool ccw)
			{
				_Arc = new Arc(new Point2D (startPoint), new Point2D(finalPoint), centerPoint, ccw);
				_Zini = startPoint.Z;
				_ZFin = finalPoint.Z;
				_Delta = new Delta();
			}

			/// <summary>
			/// Costruisce l'arco in base a 3 punti
			/// </summary>
			/// <param name="startPoint">Punto di partenza arco</param>
			/// <param name="p2">Un punto dell'arco</param>
			/// <param name="finalPoint">Punto finale dell'arco</param>
			public Arc3D(Point3D startPoint, Point3D p2, Point3D finalPoint)
			{
				_Arc = new Arc(new Point2D (startPoint), new Point2D(p2), new Point2D(finalPoint));
				_Zini = startPoint.Z;
				_ZFin = finalPoint.Z;
				_Delta = new Delta();
			}

		
			/// <summary>
			/// Restituisce la copia di un arco.
			/// </summary>
			/// <param name="copyFrom"></param>
			public Arc3D(Arc3D copyFrom)
			{
				_Delta = new Delta();
				_Arc = new Arc(copyFrom._Arc);

				StartPoint  = copyFrom.StartPoint; 
				EndPoint = copyFrom.EndPoint;
				CenterPoint = copyFrom.CenterPoint;
				MinRadiusForNotIgnore = copyFrom.MinRadiusForNotIgnore;
				CordalError = copyFrom.CordalError;
				dXYZ = copyFrom.dXYZ;
				Ccw = copyFrom.Ccw;
			}

			/// <summary>
			/// Costruisce da zero
			/// </summary>
			public Arc3D()
			{
				_Delta = new Delta();
			}
		#endregion
		#region METODI PUBLIC

		/// <summary>
		/// Determina il numero di punti da creare in base a l'errore cordale definito
		/// </summary>
		/// <returns></returns>
		public int GetNMicroByCordalError()
		{
			if (_Arc.Radius < MinRadiusForNotIgnore)
			{
				return 0;
			}

			double dAngleMicro = 2.0 *
				Math.Acos( (_Arc.Radius - CordalError) / _Arc.Radius);
			return (int)Math.Ceiling(_Arc.TotalAngle/dAngleMicro);
		}

		/// <summary>
		/// Trova il numero di micrsegmenti in base alla lunghezza del microsegmento
		/// </summary>
		/// <returns></returns>
		public int GetNMicroByLengthMicro()
		{
			if (_Arc.Radius < MinRadiusForNotIgnore)
			{
				return 0;
			}

			return (int)Math.Ceiling(Length/dXYZ);
		}
			
		/// <summary>
		/// Restituisce un array di punti di segmenti in base all'errore cordale
		/// </summary>
		/// <returns></returns>
		public virtual List<PointOut> CreateMicroLinByCordalError(bool withStartPoint)
		{
			return ComuneCreateArrayPoints(withStartPoint, GetNMicroByCordalError());
		}

		

		/// <summary>
		/// Restituisce un array di punti di segmenti in base alla lunghezza dell' arco
		/// </summary>
		/// <returns></returns>
		public virtual List<PointOut> CreateMicroLinByLengthMicro(bool withStartPoint)
		{
			return  ComuneCreateArrayPoints(withStartPoint, GetNMicroByLengthMicro());
		} //end of CreateMicroLinByLengthMicro


		/// <summary>
		/// Restituisce una copia delle proprietà in un altro oggetto
		/// </summary>
		/// <returns>Il nuovo oggetto creato.</returns>
		public Arc3D Clone()
		{
			return new Arc3D(this);
		}

		public virtual ElemType GetElemType()
		{
			return ElemType.Arc;
		}
		
		#endregion

		private List<PointOut> ComuneCreateArrayPoints(bool withStartPoint, int numMicro)
		{
			List<PointOut> res = new List<PointOut>(numMicro + (withStartPoint?1:0));
			if (withStartPoint == true)
			{
				res.Add(new PointOut (_Arc.InitialPoint.X, _Arc.InitialPoint.Y, _Zini));
			}
			if (numMicro > 0)
			{
				double startAngleMicro = _Arc.TotalAngle / (double)numMicro;
				double dZstep = (_ZFin - _Zini) / (double)numMicro;

				if (Ccw == false)
				{
					startAngleMicro *= -1;
				}
				double dAngleMicro;

				//i micropunti sono piu' uno in quanto ho il punto finale
				for (int i = 1; i < numMicro; i++)
				{
					dAngleMicro =_Arc.InitialAngle + (startAngleMicro * i);
			
					res.Add(new PointOut(
						_Arc.CenterPoint.X + _Arc.Radius * Math.Cos(dAngleMicro),
						_Arc.CenterPoint.Y + _Arc.Radius * Math.Sin(dAngleMicro),
						_Zini  + (dZstep * i)
						));
				} //for micro-punti
				//inserisco il punto finale
				res.Add(new PointOut(_Arc.FinalPoint.X, _Arc.FinalPoint.Y, _ZFin));
			}

			return res;
		}
	} //end of class
}
