/*
 * Models 2D and 3D vectors of doubles whose components stay writable through X, Y and Z. The
 * operators build new vectors, while Normalize, Rotate and the Length setter change the vector
 * they are called on and return it, so chained calls alter the original. AngleBetween, and in 3D
 * IsParallel, build on Length and Dot. Both classes map 3D coordinates to 2D positions through
 * ProjectToIsometric, with eNorthArrow choosing one of four orientations.
 */
using System;

namespace Vectors
{	
	/// <summary>
	/// BottomRight negates the TopLeft screen X and the X/Y part of screen Y, and BottomLeft does
	/// the same to TopRight, so height adds upward in all four cases.
	/// </summary>
	public enum eNorthArrow
	{
		TopLeft = 0,
		TopRight = 1,
		BottomLeft = 2,
		BottomRight = 3
	};

	/// <summary>
	/// A reference type, so assigning one variable to another shares a single vector; the copy
	/// constructor gives an independent one before in-place calls.
	/// </summary>
	public class Vector2D
	{
		private double m_dX;
		private double m_dY;

		public Vector2D()
		{
			m_dX = 0.0;
			m_dY = 0.0;
		}

		public Vector2D( double dX, double dY )
		{
			m_dX = dX;
			m_dY = dY;
		}

		public Vector2D( Vector2D vOther )
		{
			m_dX = vOther.X;
			m_dY = vOther.Y;
		}

		// Has it's origin at 0,0, you have to designate a start
		// and end point for the vector to be created.
		public Vector2D( double dStartX, double dStartY, double dEndX, double dEndY )
		{
			m_dX = dEndX - dStartX;
			m_dY = dEndY - dStartY;
		}	

		public double X
		{
			get { return m_dX; }
			set { m_dX = value; }
		}

		public double Y
		{
			get { return m_dY; }
			set { m_dY = value; }
		}

		/// <summary>
		/// Setting keeps the direction and rescales, so (3,4) set to 10 becomes (6,8); a negative
		/// value also reverses the direction.
		/// </summary>
		public double Length
		{
			get
			{
				return Math.Sqrt( X * X + Y * Y );
			}

			set
			{
				Normalize();

				X *= value;
				Y *= value;
			}
		}

		/// <summary>
		/// Components are compared exactly, so results that differ only by rounding are unequal,
		/// and the run-time type check makes a derived-type instance unequal to a base one.
		/// </summary>
		public override bool Equals( Object obj )
		{

			//Check for null and compare run-time types.
			if (obj == null || GetType() != obj.GetType() ) 
				return false;
 
			Vector2D v = (Vector2D)obj;
			return (X == v.X) && (Y == v.Y);
		}


		/// <summary>
		/// XOR gives equal vectors equal hashes, though swapped components such as (1,2) and (2,1)
		/// collide.
		/// </summary>
		public override int GetHashCode()
		{
			return X.GetHashCode() ^ Y.GetHashCode();
		}

		public static Vector2D operator+ (Vector2D v1, Vector2D v2)
		{
			return new Vector2D(v1.X + v2.X, v1.Y + v2.Y);
		}

		public static Vector2D operator- (Vector2D v1, Vector2D v2)
		{
			return new Vector2D(v1.X - v2.X, v1.Y - v2.Y);
		}

		public static Vector2D operator* (Vector2D v, double d)
		{
			return new Vector2D(v.X * d, v.Y * d);
		}

		public static Vector2D operator/ (Vector2D v, double d)
		{
			return new Vector2D(v.X / d, v.Y / d);
		}

		public Vector2D Normalize()
		{
			double dLength = Length;

			X /= dLength;
			Y /= dLength;

			return this;
		}

		public double Dot( Vector2D v )
		{
			return v.X * X + v.Y * Y;
		}		

		/// <summary>
		/// A zero-length vector on either side leaves the ratio at 1, giving 0. The clamp keeps
		/// rounding from pushing the ratio past ±1, where Math.Acos returns NaN. Example: (1,0) and
		/// (0,1) give dot 0, so π/2.
		/// </summary>
		public double AngleBetween( Vector2D v )
		{
			double dScaler = 1.0;

			if ((Length != 0.0) && (v.Length != 0.0))
			{
				dScaler = Dot( v ) / ( Length * v.Length );

				if (dScaler > 1.0)
					dScaler = 1.0;

				if (dScaler < (-1.0))
					dScaler = (-1.0);
			}

			return Math.Acos( dScaler );
		}

		/// <summary>
		/// Turns from +X toward +Y for positive radians; the old X is kept because m_dX is
		/// overwritten before Y is computed. Example: (1,0) by π/2 gives about (0,1).
		/// </summary>
		public Vector2D Rotate( double dRadians )
		{
			double dOldX = m_dX;

			m_dX = dOldX * Math.Cos( dRadians ) - m_dY * Math.Sin( dRadians );
			m_dY = m_dY * Math.Cos( dRadians ) + dOldX * Math.Sin( dRadians );

			return this;
		}

		/// <summary>
		/// Returns radians from -π/2 up to under 3π/2, and 0 for the zero vector. With X at 0, Y/X
		/// is infinite and Atan gives π/2, so (0,2) yields π/2 and (0,-2) yields -π/2.
		/// </summary>
		public double AngleToHorizontal()
		{
			double dAngle = 0.0;

			if ((Math.Abs(X) > 0.0) || (Math.Abs(Y) > 0.0))
			{
				double dLocal = Math.Atan( Math.Abs(Y/X) );

				// Positive X, Positive Y is Quadrant 1
				if ((X >= 0.0) && (Y >= 0.0))
					dAngle = dLocal;
				// Positive X, Negative Y is Quadrant 4
				else if ((X >= 0.0) && (Y < 0.0))
					dAngle = -dLocal;
				// Negative X, Positive Y is Quadrant 2
				else if ((X < 0.0) && (Y >= 0.0))
					dAngle = Math.PI - dLocal;
				// Negative X, Negative Y is Quadrant 3
				else
					dAngle = Math.PI + dLocal;
			}

			return dAngle;
		}

		/// <summary>
		/// Z adds straight to screen Y, while X and Y are combined with the √3/2 and 0.5 factors.
		/// Example: TopLeft with (1,0,0) gives about (0.866, 0.5). A value outside the four cases
		/// returns (0,0).
		/// </summary>
		public static Vector2D ProjectToIsometric( double dX, double dY, double dZ, eNorthArrow northArrow )
		{
			Vector2D vReturn = new Vector2D();

			double dOneOverTwoSqrtTwo = Math.Sqrt(3.0) / 2.0;
			double dOneHalf = 0.5;

			switch(northArrow)
			{
				case eNorthArrow.TopLeft:
					vReturn.X = (dX - dY) * dOneOverTwoSqrtTwo;
					vReturn.Y =  dZ + ((dX + dY) * dOneHalf);						
					break;

				case eNorthArrow.TopRight:
					vReturn.X = (dY + dX) * dOneOverTwoSqrtTwo;
					vReturn.Y =  dZ + ((dY - dX) * dOneHalf);						
					break;

				case eNorthArrow.BottomRight:
					vReturn.X = -(dX - dY) * dOneOverTwoSqrtTwo;
					vReturn.Y = -(-dZ + ((dX + dY) * dOneHalf));						
					break;

				case eNorthArrow.BottomLeft:
					vReturn.X = -(dY + dX) * dOneOverTwoSqrtTwo;
					vReturn.Y = -(-dZ + ((dY - dX) * dOneHalf));						
					break;
			}

			return vReturn;
		}
	}

	public class Vector3D
	{
		private double m_dX;
		private double m_dY; 
		private double m_dZ; 

		public Vector3D()
		{
			m_dX = 0.0;
			m_dY = 0.0;
			m_dZ = 0.0;
		}

		public Vector3D( double dX, double dY, double dZ )
		{
			m_dX = dX;
			m_dY = dY;
			m_dZ = dZ;
		}

		public Vector3D( Vector3D vOther )
		{
			m_dX = vOther.X;
			m_dY = vOther.Y;
			m_dZ = vOther.Z;
		}

		// Has it's origin at 0,0, you have to designate a start
		// and end point for the vector to be created.
		public Vector3D( double dStartX, double dStartY, double dStartZ, double dEndX, double dEndY, double dEndZ )
		{
			m_dX = dEndX - dStartX;
			m_dY = dEndY - dStartY;
			m_dZ = dEndZ - dStartZ;
		}	

		public double X
		{
			get { return m_dX; }
			set { m_dX = value; }
		}

		public double Y
		{
			get { return m_dY; }
			set { m_dY = value; }
		}

		public double Z
		{
			get { return m_dZ; }
			set { m_dZ = value; }
		}

		public double Length
		{
			get
			{
				return Math.Sqrt( X * X + Y * Y + Z * Z );
			}

			set
			{
				Normalize();

				X *= value;
				Y *= value;
				Z *= value;
			}
		}

		public override bool Equals( Object obj )
		{

			//Check for null and compare run-time types.
			if (obj == null || GetType() != obj.GetType() ) 
				return false;
 
			Vector3D v = (Vector3D)obj;
			return (X == v.X) && (Y == v.Y) && (Z == v.Z);
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
		}

		public static Vector3D operator+ (Vector3D v1, Vector3D v2)
		{
			return new Vector3D(v1.X + v2.X, v1.Y + v2.Y, v1.Z + v2.Z);
		}

		public static Vector3D operator- (Vector3D v1, Vector3D v2)
		{
			return new Vector3D(v1.X - v2.X, v1.Y - v2.Y, v1.Z - v2.Z);
		}

		public static Vector3D operator* (Vector3D v, double d)
		{
			return new Vector3D(v.X * d, v.Y * d, v.Z * d);
		}

		public static Vector3D operator/ (Vector3D v, double d)
		{
			return new Vector3D(v.X / d, v.Y / d, v.Z / d);
		}

		public Vector3D Normalize()
		{
			double dLength = Length;

			X /= dLength;
			Y /= dLength;
			Z /= dLength;

			return this;
		}

		public double Dot( Vector3D v )
		{
			return v.X * X + v.Y * Y + v.Z * Z;
		}

		/// <summary>
		/// Right-handed: (1,0,0) crossed with (0,1,0) gives (0,0,1).
		/// </summary>
		public Vector3D Cross( Vector3D vOther )
		{
			return new Vector3D( Y * vOther.Z - Z * vOther.Y, 
								 Z * vOther.X - X * vOther.Z, 
								 X * vOther.Y - Y * vOther.X );
		}

		public double AngleBetween( Vector3D v )
		{
			double dScaler = 1.0;

			if ((Length != 0.0) && (v.Length != 0.0))
			{
				dScaler = Dot( v ) / ( Length * v.Length );
				
				if (dScaler > 1.0)
					dScaler = 1.0;

				if (dScaler < (-1.0))
					dScaler = (-1.0);
			}

			return Math.Acos( dScaler );
		}

		/// <summary>
		/// Angles near 0 or π both pass, so opposite directions count as parallel; the tolerance is
		/// in radians and its sign is ignored. A zero-length vector gets angle 0, so it is parallel
		/// to any vector.
		/// </summary>
		public bool IsParallel( Vector3D v, double dTolerance )
		{
			double dAngle = Math.Abs(AngleBetween(v));

			if ((dAngle <= Math.Abs(dTolerance)) || (Math.Abs(dAngle - Math.PI) <= Math.Abs(dTolerance)))
				return true;

			return false;
		}

		/// <summary>
		/// Uses the same formulas as the static Vector2D.ProjectToIsometric on this vector's
		/// components.
		/// </summary>
		public Vector2D ProjectToIsometric( eNorthArrow northArrow )
		{
			Vector2D vReturn = new Vector2D();

			double dOneOverTwoSqrtTwo = Math.Sqrt(3.0) / 2.0;
			double dOneHalf = 0.5;

			switch(northArrow)
			{
				case eNorthArrow.TopLeft:
					vReturn.X = (X - Y) * dOneOverTwoSqrtTwo;
					vReturn.Y =  Z + ((X + Y) * dOneHalf);						
					break;

				case eNorthArrow.TopRight:
					vReturn.X = (Y + X) * dOneOverTwoSqrtTwo;
					vReturn.Y =  Z + ((Y - X) * dOneHalf);						
					break;

				case eNorthArrow.BottomRight:
					vReturn.X = -(X - Y) * dOneOverTwoSqrtTwo;
					vReturn.Y = -(-Z + ((X + Y) * dOneHalf));						
					break;

				case eNorthArrow.BottomLeft:
					vReturn.X = -(Y + X) * dOneOverTwoSqrtTwo;
					vReturn.Y = -(-Z + ((Y - X) * dOneHalf));						
					break;
			}

			return vReturn;
		}
	}
}
