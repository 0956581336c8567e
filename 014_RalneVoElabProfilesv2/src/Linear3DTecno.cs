using System.Collections.Generic;
using RalneVo.PrinefenMath;


namespace RalneVo.ElabProfiles.v2
{
	/// <summary>
	/// Ha i dati di un profilo lineare.
	/// </summary>
	public class Linear3DTecno:Linear3D
	{
		#region VARIABILI
			private double _vel = 0.0;
			private bool _bStopPoint = false;
		#endregion

		#region PROPRIETA'

			/// <summary>
			/// Velocità del profilo. 0 = ultima velocità impostata.
			/// </summary>
			public double Velocity
			{
				get{return _vel;}
				set{_vel = value;}
			}

			public bool IsStopPoint
			{
				get{return _bStopPoint;}
				set{_bStopPoint = value;}
			}

		#endregion


		#region COSTRUTTORI
				/// <summary>
				/// Costruisce il profilo lineare
				/// </summary>
				/// <param name="startPoint">Punto iniziale</param>
				/// <param name="endPoint">Punto finale</param>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				public Linear3DTecno(Point3D startPoint, Point3D endPoint, double vel): base(startPoint, endPoint)
				{
					_vel = vel;
				}
			
				/// <summary>
				/// Costruisce il profilo di stop o no
				/// </summary>
				/// <param name="startPoint">Punto iniziale</param>
				/// <param name="endPoint">Punto finale</param>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				/// <param name="bStop">Indica se è il profilo di fine stop o continua</param>
				public Linear3DTecno(Point3D startPoint, Point3D endPoint, double vel, bool bStop): base(startPoint, endPoint)
				{
					_vel = vel;
					_bStopPoint = bStop;
				}


			/// <summary>
				/// Costruisce il profilo lineare
				/// </summary>
				/// <param name="x1">x coord Start</param>
				/// <param name="y1">y coord Start</param>
				/// <param name="z1">z coord Start</param>
				/// <param name="x2">x coord End</param>
				/// <param name="y2">y coord End</param>
				/// <param name="z2">z coord End</param>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				public Linear3DTecno(double x1, double y1, double z1, double x2, double y2, double z2, double vel): base (x1, y1, z1, x2, y2, z2)
				{
					_vel = vel;
				}

				/// <summary>
				/// Costruisce il profilo lineare, impostando cm stop o continua
				/// </summary>
				/// <param name="x1">x coord Start</param>
				/// <param name="y1">y coord Start</param>
				/// <param name="z1">z coord Start</param>
				/// <param name="x2">x coord End</param>
				/// <param name="y2">y coord End</param>
				/// <param name="z2">z coord End</param>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				/// <param name="bStop">Indica se è il profilo di fine stop o continua</param>
				public Linear3DTecno(double x1, double y1, double z1, double x2, double y2, double z2, double vel, bool bStop): base (x1, y1, z1, x2, y2, z2)
				{
					_vel = vel;
					_bStopPoint = bStop;
				}


				/// <summary>
				/// Costruisce da zero
				/// </summary>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				public Linear3DTecno(double vel)
				{
					_vel = vel;
				}

				/// <summary>
				/// Costruisce vuoto
				/// </summary>
				/// <param name="vel">Velocità del profilo. 0 = ultima velocità impostata.</param>
				/// <param name="bStop">Indica se è il profilo di fine stop o continua</param>
				public Linear3DTecno(double vel, bool bStop)
				{
					_vel = vel;
					_bStopPoint = bStop;
				}

				public Linear3DTecno()
				{
				}

				/// <summary>
				/// Costruttore di copia
				/// </summary>
				/// <param name="copyfrom"></param>
				public Linear3DTecno(Linear3D copyfrom, double vel):base(copyfrom)
				{
					_vel = vel;
				}

			/// <summary>
				/// Costruttore di copia
				/// </summary>
				/// <param name="copyfrom"></param>
				public Linear3DTecno(Linear3D copyfrom, double vel, bool bStop):base(copyfrom)
				{
					_vel = vel;
					_bStopPoint = bStop;
				}

				/// <summary>
				/// Costruttore di copia
				/// </summary>
				/// <param name="copyfrom"></param>
				public Linear3DTecno(Linear3DTecno copyfrom):base(copyfrom)
				{
					StartPoint = new Point3D(copyfrom.StartPoint);
					EndPoint = new Point3D(copyfrom.EndPoint);
					dXYZ = copyfrom.dXYZ;
					MinLengthDifferentPoints = copyfrom.MinLengthDifferentPoints;
					_vel = copyfrom.Velocity;
					_bStopPoint = copyfrom.IsStopPoint;
				}

		#endregion

		#region METODI PUBLIC
			/// <summary>
			/// Restituisce un array di punti di segmenti in base alla lunghezza del segmento
			/// </summary>
			/// <returns></returns>
			public override List<PointOut> CreateMicroLinByLengthMicro(bool withStartPoint)
			{
				List<PointOut> resList = base.CreateMicroLinByLengthMicro (withStartPoint);
				foreach (PointOut po in resList)
				{
					po.Vel = _vel;
					po.bStop = false;
				}
				if (resList.Count > 0)
				{
					resList[resList.Count - 1].bStop = _bStopPoint;
				}
				return resList;
			} //end of CreateMicroLinByLengthMicro
			
			public override ElemType GetElemType()
			{
				return ElemType.TecnoLinear;
			}
			
		#endregion
	}
}
