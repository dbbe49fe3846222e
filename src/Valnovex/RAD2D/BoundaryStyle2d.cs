/*
 * Every public accessor runs the same sequence: log entry, take a style handle through
 * ComRadObject, read or write one COM property, pass any exception to HandleRADError, then in
 * finally release the handle and log the exit with any return value. ComRadObject stores the
 * handle in m_oComBoundaryStyle2d and refuses to run while that field is set, and
 * ReleaseComBoundaryStyle2d refuses to run while it is null. Acquire and release must therefore
 * strictly alternate, and no accessor may call another while it holds the handle. The handle comes
 * either through the parent Boundary2d wrapper or, when there is no parent wrapper, from looking
 * up the parent COM object by its persist key. Colours cross the COM boundary as integers with red
 * in the low byte.
 */
using System;
using System.Drawing;
using Valnovex.RAD2D.Exceptions;
namespace Valnovex.RAD2D
{
	/// <summary>
	/// Keeps no COM handle between public calls; each call fetches the style again from its parent
	/// and releases it before returning.
	/// </summary>
	public class BoundaryStyle2d : TransientObjectBase
	{
		#region Class LifeCycle
		/// <summary>
		/// Set once Dispose(bool) has run, so later Dispose calls skip the base cleanup.
		/// </summary>
		private System.Boolean m_bDisposed = false;
		/// <summary>
		/// Non-null only between a ComRadObject call and the matching ReleaseComBoundaryStyle2d;
		/// both members check this to enforce strict acquire/release pairing.
		/// </summary>
		private Interop.RAD2D.BoundaryStyle2d m_oComBoundaryStyle2d = null;
		private int m_iIndex = 0;

		// the Read Write events are not exposed by this class
		// but here to allow changes and for completeness
		// they can be brought out later
		private bool bReadOnly = false;
		/// <summary>
		/// Only the parent's cache key, key, document and type go to the base; the style itself is
		/// resolved on each access rather than here.
		/// </summary>
		internal BoundaryStyle2d(string sParentCacheKey,
								 int iParentKey,
								 Document oDocument,
								 Interop.RAD2D.ObjectType parentType,
								 int index)
			: base(sParentCacheKey, iParentKey, oDocument, parentType)
		{
			m_iIndex = index;

		}
		/// <summary>
		/// The finalizer path passes false, so Dispose(bool) skips its managed branch; an explicit
		/// Dispose suppresses this call.
		/// </summary>
		~BoundaryStyle2d()
		{
			Dispose(false);
		}

		internal Interop.RAD2D.BoundaryStyle2d ComRadObject
		{
			get
			{
				dynamic oComObj = null;
				dynamic oRadObject = null;
				// This is odd but the caller to this should ensure it has been released first
				// or some weird COM stuff will happen and you will get an inaccessable object
				if (m_oComBoundaryStyle2d != null)
					throw new RAD2dComObjNotReleased("Calling GetComBoundaryStyle2d with COM object elevated.  m_oComBoundaryStyle2d should be null.", m_log);

				// The live parent wrapper is used when present; otherwise the parent COM object is
				// resolved directly.
				try
				{
					// ParentObject being null selects the persist-key lookup below.
					oRadObject = ParentObject;
					if (oRadObject == null)
					{
						// The parent is looked up by persist key in the owning document; a null
						// result is treated as an invalid parent.
						oComObj = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);

						if (oComObj == null)
						{
							throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for LinearStyle.  LinearStyle is invalid", m_log);
						}
						// Style is read late-bound through dynamic and stored before the parent is
						// released, so only the style reference outlives this block.
						try
						{
							m_oComBoundaryStyle2d = oComObj.Style;
						}
						finally
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(oComObj);
						}
					}
					else
					{
						// A parent of any other wrapper type makes this cast throw
						// InvalidCastException, which is logged and rethrown below.
						Boundary2d oBoundary = (Boundary2d)oRadObject;
						Interop.RAD2D.Boundary2d oComBoundary2d = oBoundary.ComRadBoundary2d;
						m_oComBoundaryStyle2d = oComBoundary2d.Style;
					};
				}
				catch (Exception ex)
				{
					// The full exception text is logged before rethrowing, so the caller's
					// HandleRADError still receives the exception.
					m_log.LogException("GetComBoundaryStyle2d failed" + ex.ToString());
					throw ex;
				}
				// This check covers a parent that returns a null Style without throwing.
				if (m_oComBoundaryStyle2d == null)
				{
					throw new Rad2dInvalidComStyle("GetComBoundaryStyle2d failed", m_log);
				}
				return m_oComBoundaryStyle2d;
			}
		}

		// Users or childern of this class will NEED to call 
		// this method when a child class is complete
		/******************
		 * Use the code below
		 * in ALL your get/set functions
		 * ALL commands need to release all their
		 * object
		 finally
		 {
		 ReleaseComBoundaryStyle2d();
		 }
		 *******************/
		internal void ReleaseComBoundaryStyle2d()
		{
			// Releasing twice, or releasing without a prior ComRadObject call, throws here instead
			// of passing null to Marshal.ReleaseComObject.
			if (m_oComBoundaryStyle2d == null)
				throw new RAD2dComObjNotReleased("Calling ReleaseComBoundaryStyle2d with null COM object.  m_oComBoundaryStyle2d should not be null.", m_log);

			System.Int32 iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComBoundaryStyle2d);
			// Clearing the field is what allows the next ComRadObject call to succeed.
			m_oComBoundaryStyle2d = null;
		}
		#endregion

		#region Properties

		/// <summary>
		/// This is used to insure that no objects are created
		/// on this objects, created by adding the object to a
		/// created list
		/// </summary>
		protected bool ReadOnly
		{
			get
			{
				// No member of this class assigns bReadOnly, so within this class this stays
				// false.
				return bReadOnly;
			}
		}


		#endregion

		#region Methods -- Internal



		/// <summary>
		/// A newly acquired handle is handed out without being released; the caller must call
		/// ReleaseComBoundaryStyle2d before using any other member of this wrapper, or the next
		/// ComRadObject throws RAD2dComObjNotReleased.
		/// </summary>
		internal override object ComfromNet()
		{
			return ComRadObject;
		}

		#endregion

		/// <summary>
		/// This is a variation on all COM stuff.
		/// It returns the private variable maintained 
		/// and checks it's validity.
		/// This is exposed for all Interop with old code
		/// this will throw if the object is released
		/// Use this method in this assembly for COM access
		/// </summary>
		internal Interop.RAD2D.BoundaryStyle2d ComRadBoundaryStyle2d
		{
			get
			{
				// This is valid only while a handle is held, between ComRadObject and
				// ReleaseComBoundaryStyle2d; unlike ComRadObject it never acquires one.
				if (m_oComBoundaryStyle2d == null)
				{
					throw new Exceptions.Rad2dStalePointerException("BoundaryStyle2d is invalid/stale.");
				}
				return m_oComBoundaryStyle2d; 
			}
		}

		#region Properties

		public string DashName
		{
			//ID of the RAD Dash to use.
			get
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;
				// Stays null if the call fails and HandleRADError returns, so the getter then
				// returns null.
				string sName = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.DashName", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					sName = oComRadBoundaryStyle2d.DashName;
					// A null string from COM becomes an exception inside the try, so it takes the
					// same HandleRADError path as a COM failure.
					if (sName == null)
					{
						throw new RAD2dNullReturned("Could not return a String", m_log);
					}
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.DashName");
				}
				finally
				{
					// Runs whenever the handle was acquired, so the field is null again for the next
					// call.
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						// Logged in finally, so a failed read is logged with the fallback value.
						m_log.LogParameter("Return", "System.String", sName);
						m_log.LogFunctionEnd("BoundaryStyle2d.DashName");
					}
				}
				return sName;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.DashName", this, 1);

					m_log.LogParameter("In", "System.String", value);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.DashName = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.DashName");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.DashName");
					}
				}
			}
		}

		public System.Drawing.Color FillColor
		{
			get
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;
				// Black is returned if the COM read fails and HandleRADError returns.
				System.Drawing.Color colRtn = System.Drawing.Color.Black;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.FillColor", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;

					// The COM colour enum is cast to its integer, with red in the low byte and
					// blue in bits 16 to 23, which FromWin32 unpacks; the resulting colour is
					// always opaque.
					int iVal = (int)oComRadBoundaryStyle2d.FillColor;
					colRtn = new System.Drawing.Color();
					colRtn = System.Drawing.ColorTranslator.FromWin32(iVal);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.FillColor");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", colRtn.GetType().ToString(), colRtn.ToArgb().ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.FillColor");
					}
				}
				return colRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.FillColor", this, 1);

					m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
				}
				try
				{
					byte R = value.R;
					byte G = value.G;
					byte B = value.B;
					// Packs the colour into the Win32 layout and drops alpha: R=255, G=128, B=0
					// gives 0x0080FF, that is 33023, and a half-transparent colour is written as
					// opaque.
					UInt32 iVal = ((UInt32)B << 16) | ((UInt32)G << 8) | (UInt32)R;
					oComRadBoundaryStyle2d = this.ComRadObject;
					// Cast through int because the COM property is typed as the ColorConstants
					// enum, and a C# enum accepts any value of its underlying type.
					oComRadBoundaryStyle2d.FillColor = (Interop.RAD2D.ColorConstants)(int)iVal;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.FillColor");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.FillColor");
					}
				}
			}
		}

		public string FillName
		{
			//ID of the fill to use.
			get
			{
				string strName = null;
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.FillName", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					strName = oComRadBoundaryStyle2d.FillName;
					// Same rule as DashName: a null name from COM is raised as RAD2dNullReturned
					// and handled like a COM failure.
					if (strName == null)
					{
						throw new RAD2dNullReturned("Could not return String Value it is NULL", m_log);
					}
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.FillName");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.String", strName);
						m_log.LogFunctionEnd("BoundaryStyle2d.FillName");
					}
				}
				return strName;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.FillName", this, 1);

					m_log.LogParameter("In", "System.String", value);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.FillName = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.FillName");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.FillName");
					}
				}
			}
		}

		public int FillType
		{
			get
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;
				// 0 is returned if the read fails and HandleRADError returns; this property has no
				// setter.
				int iRtn = 0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.FillType", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					iRtn = oComRadBoundaryStyle2d.FillType;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.FillType");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.Int32", iRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.FillType");
					}
				}
				return iRtn;
			}
		}

		public System.Drawing.Color LinearColor
		{
			get
			{
				System.Drawing.Color colRtn = System.Drawing.Color.Black;
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.LinearColor", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;

					// Same integer-to-Color unpacking as the FillColor getter, so alpha always
					// comes back as opaque.
					int iVal = (int)oComRadBoundaryStyle2d.LinearColor;
					colRtn = System.Drawing.ColorTranslator.FromWin32(iVal);
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.LinearColor");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", colRtn.GetType().ToString(), colRtn.ToArgb().ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.LinearColor");
					}
				}
				return colRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.LinearColor", this, 1);

					m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
				}
				// The colour is packed before the handle is acquired, with the same red-low byte
				// order and loss of alpha as the FillColor setter.
				byte R = value.R;
				byte G = value.G;
				byte B = value.B;
				UInt32 iVal = ((UInt32)B << 16) | ((UInt32)G << 8) | (UInt32)R;
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.LinearColor = (Interop.RAD2D.ColorConstants)(int)iVal;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.LinearColor");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.LinearColor");
					}
				}
			}
		}

		public Double Rotation
		{
			//Boundary fill rotation.
			get
			{
				// 0 is returned on a failed read; the setter passes any value through unchecked.
				Double dRtn = 0;

				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Rotation", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					dRtn = oComRadBoundaryStyle2d.Rotation;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Rotation");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.Double", dRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.Rotation");
					}
				}
				return dRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Rotation", this, 1);

					m_log.LogParameter("In", "System.Double", value.ToString());
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.Rotation = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Rotation");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.Rotation");
					}
				}
			}
		}

		public Double ScaleFactor
		{
			//Fill scale.
			get
			{
				// Neither accessor checks the range; the COM object alone decides which values it
				// accepts.
				Double dRtn = 0;

				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.ScaleFactor", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					dRtn = oComRadBoundaryStyle2d.ScaleFactor;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Rotation");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.Double", dRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.ScaleFactor");
					}
				}
				return dRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.ScaleFactor", this, 1);

					m_log.LogParameter("In", "System.Double", value.ToString());
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.ScaleFactor = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.ScaleFactor");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.ScaleFactor");
					}
				}
			}
		}

		public Double Spacing
		{
			//Spacing between fill lines or hatch dots.
			get
			{
				// 0 is returned on a failed read, the same fallback as the other numeric
				// properties.
				Double dRtn = 0;

				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Spacing", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					dRtn = oComRadBoundaryStyle2d.Spacing;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Spacing");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.Double", dRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.Spacing");
					}
				}
				return dRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Spacing", this, 1);

					m_log.LogParameter("In", "System.Double", value.ToString());
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.Spacing = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Spacing");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.Spacing");
					}
				}
			}
		}

		public StyleUnitsConstants Units
		{
			get
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;
				// igWorldStyleUnits is the fallback on failure; this property has no setter.
				StyleUnitsConstants iRtn = StyleUnitsConstants.igWorldStyleUnits;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Units", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					iRtn = (Valnovex.RAD2D.StyleUnitsConstants)oComRadBoundaryStyle2d.Units;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Units");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", iRtn.GetType().ToString(), iRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.Units");
					}
				}
				return iRtn;
			}
		}

        #endregion
		#region Methods
		/// <summary>
		/// Makes one COM call with no arguments and no return value; the handle is released in
		/// finally exactly as in the property accessors.
		/// </summary>
		public void UseActiveFillStyle()
		{
			Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("BoundaryStyle2d.UseActiveFillStyle", this, 0);

			}
			try
			{
				oComRadBoundaryStyle2d = this.ComRadObject;
				oComRadBoundaryStyle2d.UseActiveFillStyle();
			}
			catch (Exception ex)
			{
				HandleRADError(ex, "Error in getting BoundaryStyle2d.UseActiveFillStyle");
			}
			finally
			{
				if (oComRadBoundaryStyle2d != null)
					this.ReleaseComBoundaryStyle2d();

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("BoundaryStyle2d.UseActiveFillStyle");
				}
			}
		}

		public Double Width
		{
			get
			{
				// 0 is returned if the read fails; the setter below writes any value without
				// checking it.
				Double dRtn = 0;

				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Width", this, 1);
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					dRtn = oComRadBoundaryStyle2d.Width;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Width");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogParameter("Return", "System.Double", dRtn.ToString());
						m_log.LogFunctionEnd("BoundaryStyle2d.Width");
					}
				}
				return dRtn;
			}
			set
			{
				Interop.RAD2D.BoundaryStyle2d oComRadBoundaryStyle2d = null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("BoundaryStyle2d.Width", this, 1);

					m_log.LogParameter("In", "System.Double", value.ToString());
				}
				try
				{
					oComRadBoundaryStyle2d = this.ComRadObject;
					oComRadBoundaryStyle2d.Width = value;
				}
				catch (Exception ex)
				{
					HandleRADError(ex, "Error in getting BoundaryStyle2d.Width");
				}
				finally
				{
					if (oComRadBoundaryStyle2d != null)
						this.ReleaseComBoundaryStyle2d();

					if (m_bIsLogging)
					{
						m_log.LogFunctionEnd("BoundaryStyle2d.Width");
					}
				}
			}
		}
		#endregion

		#region IDisposable Members

		internal override void Dispose()
		{
			this.Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		protected override void Dispose(System.Boolean bDisposing)
		{
			// This guard makes repeated Dispose calls forward to the base only once.
			if (!m_bDisposed)
			{
				// This class frees nothing of its own on the managed path; all cleanup is left to
				// the base.
				if (bDisposing)
				{
				}
				base.Dispose(bDisposing);
				m_bDisposed = true;
			}
		}
		#endregion
	}
}
