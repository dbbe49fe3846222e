/*
 * Wraps one COM text-editing object so callers can read and set paragraph and character
 * formatting, change the selection and insertion point, and run clear, cut, copy and paste. Nearly
 * every member follows the same path: log the start and any inputs when m_bIsLogging is set, make
 * the COM call through ComRadObject inside a try, send any exception to HandleRADError, then log
 * outputs and the end. The shared state is the COM reference, which becomes null after
 * ReleaseComObject. From then on every member raises a stale-pointer exception, and in the logged
 * members that exception also goes to HandleRADError. Disposal releases only the attached cache
 * item; the COM reference is released separately, by ReleaseComObject.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using System.Drawing;

namespace Valnovex.RAD2D
{
	/// <summary>
	/// Wrapper around the underlying COM TextEdit object.
	/// </summary>
	public class TextEdit : RADObject
	{
		#region Private Data...
		/// <summary>
		/// Assigned by the constructor and set back to null only by ReleaseComObject. Both
		/// ComRadObject and GetComTextEdit treat a null value as a stale object and throw instead
		/// of returning it.
		/// </summary>
		private Interop.RAD2D.TextEdit m_oComRadTextEdit = null;  //member variable for keeping track of the underlying COM TextEdit object reference
		/// <summary>
		/// Only Dispose(bool) reads or writes this flag. Once it is true, further Dispose calls do
		/// nothing, so the cache item is never disposed twice.
		/// </summary>
		private bool m_bDisposed = false;
        /// <summary>
        /// Optional cache entry supplied through the CacheItem setter. Dispose(bool) disposes it
        /// and sets it back to null, so this wrapper owns whatever item is assigned here.
        /// </summary>
        private Valnovex.RAD2D.Internal.CacheItem m_oCacheItem = null;  // cache item
		#endregion

		#region Constructor, Destructor, Properties...

		/// <summary>
		/// Constructor
		/// </summary>
		internal TextEdit(Interop.RAD2D.TextEdit oComRadTextEdit)
		{
			// The argument is not checked. A null reference is stored as given and only shows up
			// later, as a stale-pointer exception on the first member access.
			this.m_oComRadTextEdit = oComRadTextEdit;
		}

        /// <summary>
        /// Returns the cache item associated with this RAD2D object
        /// </summary>
        internal Internal.CacheItem CacheItem
        {
            // Can return null when no cache item was assigned, or after Dispose(bool) has released
            // it.
            get
            {
                return this.m_oCacheItem;
            }
            set
            {
                // Replaces the reference without disposing any earlier item. Only the item held at
                // disposal time is released.
                this.m_oCacheItem = value;
            }
        }

		/// <summary>
		/// Destructor
		/// </summary>
		~TextEdit()
		{
			//make the destructor also call the Dispose method to release unmanaged resources
			Dispose(false);    //false indicates that this is called from a garbage collector, not explicity by the user
		}


		/// <summary>
		/// Returns the underlying COM Object.
		/// </summary>
		private Interop.RAD2D.TextEdit ComRadObject
		{
			get
			{
				// This is the single gate for nearly every public member. Because those members
				// read this property inside their try blocks, a released object produces an
				// exception that reaches HandleRADError rather than the caller directly.
				if (m_oComRadTextEdit == null)
				{
					//raise an exception when corresponding COM object has been set to NULL.
					throw new Rad2dStalePointerException("The underlying COM TextEdit object is invalid/stale.", m_log);
				}
				else
				{
					return m_oComRadTextEdit;
				}

			}
		}

        ///   <summary>
        ///   Returns the underlying unmanaged COM Object that is to be passed to a method
        ///   which expects an unmanaged COM object.
        ///   </summary>
        internal override object ComfromNet()
        {
            // Unlike the public members, this call has no try/catch. After ReleaseComObject, the
            // stale-pointer exception from ComRadObject goes straight to whoever asked for the COM
            // object.
            return this.ComRadObject;
        }


		#endregion

		#region Methods and Properties....
        #region internal methods

        /// <summary>
        /// Makes the same null check as ComRadObject but is internal and returns the typed interop
        /// object, so other code in the assembly can reach it.
        /// </summary>
        internal Interop.RAD2D.TextEdit GetComTextEdit()
        {
            if (m_oComRadTextEdit == null)
            {
                //throw an exception when the COM object references has not been set.
                throw new Rad2dStalePointerException("The underlying COM TextEdit object is invalid/stale.", m_log);
            }
            else
            {
                return m_oComRadTextEdit;
            }
        }
        #endregion // internal methods

		/// <returns>System.Double</returns>
		public double AfterSpacing
		{
			get
			{
				// This starting value is what the getter returns if the COM read fails and
				// HandleRADError returns instead of throwing. For this property that is 0.
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.AfterSpacing", this, 1);
				}

				// Reading ComRadObject inside the try means a released wrapper and a failing COM
				// call are both handled by the same HandleRADError path.
				try
				{
					iRetVal = this.ComRadObject.AfterSpacing;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					// Logged after the catch, so when HandleRADError returns, the log records the
					// fallback value as though the call had succeeded.
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.AfterSpacing");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.AfterSpacing", this, 1);
					// The incoming value is logged before the COM call, so the log shows the
					// attempted value even when the assignment then fails.
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					// Passed straight through with no range check; any limits on the spacing value
					// are enforced only by the COM object.
					this.ComRadObject.AfterSpacing = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.AfterSpacing");
				}
			}
		}

		/// <returns>System.Double</returns>
		public double AspectRatio
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.AspectRatio", this, 1);
				}

				try
				{
					// Returned as the COM object reports it. The wrapper does no scaling or
					// conversion.
					iRetVal = this.ComRadObject.AspectRatio;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.AspectRatio");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.AspectRatio", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					// Like the other double setters, the value goes to COM unvalidated.
					this.ComRadObject.AspectRatio = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.AspectRatio");
				}
			}
		}

		/// <returns>System.Double</returns>
		public double BeforeSpacing
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.BeforeSpacing", this, 1);
				}

				try
				{
					// Read directly; if HandleRADError returns after a failure, the getter reports
					// 0.
					iRetVal = this.ComRadObject.BeforeSpacing;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.BeforeSpacing");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.BeforeSpacing", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.BeforeSpacing = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.BeforeSpacing");
				}
			}
		}

		/// <returns>System.Boolean</returns>
		public bool Bold
		{
			get
			{
				// Boolean getters in this class start at true, so when HandleRADError returns
				// after a failed read, a caller sees true rather than false.
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Bold", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.Bold;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.Bold");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Bold", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					// The flag is forwarded unchanged; the wrapper keeps no local copy of the
					// formatting state.
					this.ComRadObject.Bold = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Bold");
				}
			}
		}

		/// <returns>System.String</returns>
		public string Characters
		{
			get
			{
				// String getters start at null, which is the value left in place when the COM read
				// fails and HandleRADError returns.
				string iRetVal=null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Characters", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.Characters;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.String", iRetVal ?? string.Empty );
					m_log.LogFunctionEnd("TextEdit.Characters");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Characters", this, 1);
					m_log.LogParameter("In", "System.String", value ?? string.Empty );
				}

				try
				{
					// The string goes to COM as given; no trimming or length check is done here.
					this.ComRadObject.Characters = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Characters");
				}
			}
		}

		/// <returns>System.Void</returns>
		public void Clear()
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.Clear", this, 0);
			}

			try
			{
				// Takes no arguments and returns nothing; any effect on text or selection comes
				// entirely from the COM object.
				this.ComRadObject.Clear();
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.Clear");
			}
		}

		/// <returns>Color</returns>
		public System.Drawing.Color Color
		{
			get
			{
                // AliceBlue is only the fallback returned if the COM read fails and HandleRADError
                // returns. A successful read always replaces it.
                System.Drawing.Color iRetVal = System.Drawing.Color.AliceBlue;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Color", this, 1);
				}

				try
				{
                    // The COM colour is an enumeration, so it is first cast to its integer value
                    // before being converted into a System.Drawing colour.
                    int color = (int)this.ComRadObject.Color;
                    iRetVal = new System.Drawing.Color();
                    // FromWin32 reads the integer as a Win32 colour value laid out as 0x00BBGGRR
                    // and returns an opaque colour. For example, 0x563412 becomes R=0x12, G=0x34,
                    // B=0x56 with alpha 255.
                    iRetVal = System.Drawing.ColorTranslator.FromWin32(color);
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					// Logged as the ARGB integer, which always carries alpha 255 because FromWin32
					// sets it.
					m_log.LogParameter("Return", iRetVal.GetType().ToString(), iRetVal.ToArgb().ToString() );
					m_log.LogFunctionEnd("TextEdit.Color");
				}

				return iRetVal;
			}

			set
			{
                byte iRed, iGreen, iBlue;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Color", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString() );
				}
                // Only red, green and blue are copied; the alpha channel of the value is dropped,
                // so a translucent colour is stored as fully opaque.
                iRed = value.R;
                iGreen = value.G;
                iBlue = value.B;

                // Packs the channels into a Win32 colour value with red in the low byte and blue
                // at bits 16-23. For example, R=0x12, G=0x34, B=0x56 gives 0x563412, the same
                // layout the getter decodes with FromWin32.
                uint colRef = (uint)((iBlue << 16) | (iGreen << 8) | iRed);

				try
				{
                    // The packed integer is cast to the interop ColorConstants enumeration because
                    // the COM property is typed that way. Any packed value is accepted, not just
                    // named members of the enumeration.
                    this.ComRadObject.Color = (RAD2D.Interop.RAD2D.ColorConstants)colRef;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Color");
				}
			}
		}

		/// <returns>System.Void</returns>
		public void Copy()
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.Copy", this, 0);
			}

			try
			{
				// The clipboard work is done by the COM object; this wrapper only logs the call
				// and routes any failure.
				this.ComRadObject.Copy();
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.Copy");
			}
		}
		
		/// <returns>System.Void</returns>
		public void Cut()
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.Cut", this, 0);
			}

			try
			{
				// Like Copy and Paste, this is a pass-through. What gets cut depends on the
				// selection the COM object holds, for example one set earlier through SetSelect.
				this.ComRadObject.Cut();
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.Cut");
			}
		}
		
		/// <returns>System.Double</returns>
		public double FirstLineIndent
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.FirstLineIndent", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.FirstLineIndent;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.FirstLineIndent");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.FirstLineIndent", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.FirstLineIndent = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.FirstLineIndent");
				}
			}
		}

		/// <returns>System.String</returns>
		public string Font
		{
			get
			{
				string iRetVal=null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Font", this, 1);
				}

				try
				{
					// Returned as the raw string the COM object gives back; no parsing or font
					// lookup is done.
					iRetVal = this.ComRadObject.Font;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.String", iRetVal ?? string.Empty );
					m_log.LogFunctionEnd("TextEdit.Font");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Font", this, 1);
					m_log.LogParameter("In", "System.String", value ?? string.Empty );
				}

				try
				{
					this.ComRadObject.Font = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Font");
				}
			}
		}
		
		/// <returns>System.Void</returns>
        public void GetLineLeading(out double lineSpacingValue, out LeadingTypeConstants lineSpacingType)
		{
            // C# requires out parameters to be assigned before they can be passed by ref to COM.
            // These assignments also define what the caller gets back if the call fails and
            // HandleRADError returns.
            lineSpacingValue = 0;
            lineSpacingType = LeadingTypeConstants.igLinespacingAbsoluteAscender;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.GetLineLeading", this, 3);
			}

			try
			{
                // A local of the exact interop enumeration type is needed because a ref argument
                // must match the COM parameter type exactly.
                Interop.RAD2D.LeadingTypeConstants ltc = default( Interop.RAD2D.LeadingTypeConstants);
                this.ComRadObject.GetLineLeading(ref lineSpacingValue, ref ltc);
                // Numeric cast from the interop enumeration to the wrapper's LeadingTypeConstants.
                // The values carry over one-to-one by underlying number.
                lineSpacingType = (LeadingTypeConstants)ltc;
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", "System.Double", lineSpacingValue.ToString() );
				// Both out values are logged after the catch, so on failure the log shows the
				// defaults set at the top of the method.
				m_log.LogParameter("Out", lineSpacingType.GetType().ToString(), lineSpacingType.ToString() );
				m_log.LogFunctionEnd("TextEdit.GetLineLeading");
			}
		}
		
		/// <returns>System.Void</returns>
		public void GetSelect(out int startSelect, out int endSelect)
		{
            // Both bounds start at 0 and stay 0 if the COM call fails and HandleRADError returns.
            startSelect = 0;
            endSelect = 0;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.GetSelect", this, 3);
			}

			try
			{
				// The ints are passed by ref directly because their types already match the COM
				// signature, so no temporary is needed as in GetTextSize.
				this.ComRadObject.GetSelect(ref startSelect, ref endSelect);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", "System.Int32", startSelect.ToString() );
				m_log.LogParameter("Out", "System.Int32", endSelect.ToString() );
				m_log.LogFunctionEnd("TextEdit.GetSelect");
			}
		}
		
		/// <returns>System.Void</returns>
        public void GetTextSize(out double textSize, out TextSizeTypeConstants sizeType)
		{
            // Fallback size type and size if the COM call fails. They are also required so the
            // values can be passed to COM as initialized ref arguments.
            sizeType = TextSizeTypeConstants.igTextSizeTypeAscender;
            textSize = 0;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.GetTextSize", this, 3);
			}

			try
			{
                // Temporary of the interop type for the ref call; it is cast back to the wrapper
                // enumeration afterwards, the same pattern GetLineLeading uses.
                Interop.RAD2D.TextSizeTypeConstants ts = default( Interop.RAD2D.TextSizeTypeConstants);
                this.ComRadObject.GetTextSize(ref textSize, ref ts);
                sizeType = (TextSizeTypeConstants)ts;
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", "System.Double", textSize.ToString() );
				m_log.LogParameter("Out", sizeType.GetType().ToString(), sizeType.ToString() );
				m_log.LogFunctionEnd("TextEdit.GetTextSize");
			}
		}
		
		/// <returns>TextHorizontalAlignmentConstants</returns>
		public TextHorizontalAlignmentConstants HorizontalAlignment
		{
			get
			{
				// Center is only the fallback for a failed read when HandleRADError returns.
				TextHorizontalAlignmentConstants iRetVal=TextHorizontalAlignmentConstants.igTextHzAlignCenter;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.HorizontalAlignment", this, 1);
				}

				try
				{
					// Assigned without a cast, because the property type and the COM property type
					// are directly assignable, unlike the out enumerations in GetTextSize.
					iRetVal = (Valnovex.RAD2D.TextHorizontalAlignmentConstants)this.ComRadObject.HorizontalAlignment;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", iRetVal.GetType().ToString(), iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.HorizontalAlignment");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.HorizontalAlignment", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString() );
				}

				try
				{
					this.ComRadObject.HorizontalAlignment = (Valnovex.RAD2D.Interop.RAD2D.TextHorizontalAlignmentConstants)value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.HorizontalAlignment");
				}
			}
		}
		
		/// <returns>System.Int32</returns>
		public int InsertIndex
		{
			get
			{
				int iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.InsertIndex", this, 1);
				}

				try
				{
					// Returned as the COM object reports it. Nothing here checks it against the
					// length of Characters.
					iRetVal = this.ComRadObject.InsertIndex;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Int32", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.InsertIndex");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.InsertIndex", this, 1);
					m_log.LogParameter("In", "System.Int32", value.ToString() );
				}

				try
				{
					// No bounds check; an out-of-range index is left for the COM object to reject,
					// and that rejection is routed to HandleRADError.
					this.ComRadObject.InsertIndex = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.InsertIndex");
				}
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool IsEmpty
		{
			get
			{
				// This property is read-only. It falls back to true, reporting empty, if the read
				// fails and HandleRADError returns.
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.IsEmpty", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.IsEmpty;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.IsEmpty");
				}

				return iRetVal;
			}
		}
		
		/// <returns>System.Void</returns>
		public void IsPropertyShared(TextPropertyConstants tProperty, out bool pbShared)
		{
            // Starts at true and is passed by ref to COM, which overwrites it on success. If the
            // call fails and HandleRADError returns, the caller is told the property is shared.
            pbShared = true;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.IsPropertyShared", this, 1);
				m_log.LogParameter("In", tProperty.GetType().ToString(), tProperty.ToString() );
			}

			try
			{
				// tProperty is passed without conversion, unlike SetSelect and SetTextSize, which
				// first assign their enumerations to interop-typed locals.
				this.ComRadObject.IsPropertyShared((Valnovex.RAD2D.Interop.RAD2D.TextPropertyConstants)tProperty, ref pbShared);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", "System.Boolean", pbShared.ToString() );
				m_log.LogFunctionEnd("TextEdit.IsPropertyShared");
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool Italic
		{
			get
			{
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Italic", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.Italic;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.Italic");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Italic", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					this.ComRadObject.Italic = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Italic");
				}
			}
		}
		
		/// <returns>System.Int32</returns>
		public int Language
		{
			get
			{
				int iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Language", this, 1);
				}

				try
				{
					// The language value is an int passed through as is; the wrapper does not
					// interpret it.
					iRetVal = this.ComRadObject.Language;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Int32", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.Language");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Language", this, 1);
					m_log.LogParameter("In", "System.Int32", value.ToString() );
				}

				try
				{
					this.ComRadObject.Language = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Language");
				}
			}
		}
		
		/// <returns>System.Double</returns>
		public double LeftIndent
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.LeftIndent", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.LeftIndent;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.LeftIndent");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.LeftIndent", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.LeftIndent = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.LeftIndent");
				}
			}
		}
		
		/// <returns>System.Double</returns>
		public double LineSpacing
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.LineSpacing", this, 1);
				}

				try
				{
					// This is a plain double. The spacing type is available only through
					// GetLineLeading and SetLineLeading, which work with a value and a type as a
					// pair.
					iRetVal = this.ComRadObject.LineSpacing;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.LineSpacing");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.LineSpacing", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.LineSpacing = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.LineSpacing");
				}
			}
		}
		
		/// <returns>System.String</returns>
		public string Name
		{
			get
			{
				string iRetVal=null;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Name", this, 1);
				}

				try
				{
					// Returned as given by COM; no uniqueness or format is checked here.
					iRetVal = this.ComRadObject.Name;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.String", iRetVal ?? string.Empty );
					m_log.LogFunctionEnd("TextEdit.Name");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Name", this, 1);
					m_log.LogParameter("In", "System.String", value ?? string.Empty );
				}

				try
				{
					this.ComRadObject.Name = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Name");
				}
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool Number
		{
			get
			{
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Number", this, 1);
				}

				try
				{
					// Forwarded as is; like the other boolean getters, it falls back to true on a
					// failed read.
					iRetVal = this.ComRadObject.Number;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.Number");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.Number", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					this.ComRadObject.Number = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.Number");
				}
			}
		}
		
		/// <returns>TextAlignmentConstants</returns>
		public TextAlignmentConstants ParagraphAlignment
		{
			get
			{
				// Right alignment is only the fallback for a failed read when HandleRADError
				// returns.
				TextAlignmentConstants iRetVal=TextAlignmentConstants.igTextAlignRight;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.ParagraphAlignment", this, 1);
				}

				try
				{
					iRetVal = (Valnovex.RAD2D.TextAlignmentConstants)this.ComRadObject.ParagraphAlignment;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", iRetVal.GetType().ToString(), iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.ParagraphAlignment");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.ParagraphAlignment", this, 1);
					m_log.LogParameter("In", value.GetType().ToString(), value.ToString() );
				}

				try
				{
					this.ComRadObject.ParagraphAlignment = (Valnovex.RAD2D.Interop.RAD2D.TextAlignmentConstants)value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.ParagraphAlignment");
				}
			}
		}
		
		/// <returns>System.Void</returns>
		public void Paste()
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.Paste", this, 0);
			}

			try
			{
				// Whatever the COM object takes from the clipboard is inserted by the COM object
				// itself; nothing is read or checked here.
				this.ComRadObject.Paste();
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.Paste");
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool PointInsideBox(double x, double y, double z)
		{
			// Starts at true, so a failed hit test reports the point as inside if HandleRADError
			// returns.
			bool iRetVal=true;

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.PointInsideBox", this, 4);
				m_log.LogParameter("In", "System.Double", x.ToString() );
				m_log.LogParameter("In", "System.Double", y.ToString() );
				m_log.LogParameter("In", "System.Double", z.ToString() );
			}

			try
			{
				// The three coordinates go to COM unchanged; no transformation is applied here.
				iRetVal = this.ComRadObject.PointInsideBox(x, y, z);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
				m_log.LogFunctionEnd("TextEdit.PointInsideBox");
			}

			return iRetVal;
		}
		
		/// <returns>System.Double</returns>
		public double RightIndent
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.RightIndent", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.RightIndent;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.RightIndent");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.RightIndent", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.RightIndent = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.RightIndent");
				}
			}
		}
		
		/// <returns>System.Void</returns>
        public void SetLineLeading(double lineSpacingValue, LeadingTypeConstants lineSpacingType)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.SetLineLeading", this, 2);
				m_log.LogParameter("In", "System.Double", lineSpacingValue.ToString() );
				m_log.LogParameter("In", lineSpacingType.GetType().ToString(), lineSpacingType.ToString() );
			}

			try
			{
                // The wrapper enumeration is assigned to an interop-typed local with no explicit
                // cast, so the two types must be assignable for this to compile.
                Interop.RAD2D.LeadingTypeConstants ltc = (Valnovex.RAD2D.Interop.RAD2D.LeadingTypeConstants)lineSpacingType;
                // Value and type are sent in a single call, the counterpart of GetLineLeading,
                // which returns the same pair.
                this.ComRadObject.SetLineLeading(lineSpacingValue, ltc);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.SetLineLeading");
			}
		}
		
		/// <returns>System.Void</returns>
		public void SetSelect(int start, int end, TextSelectConstants option)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.SetSelect", this, 3);
				m_log.LogParameter("In", "System.Int32", start.ToString() );
				m_log.LogParameter("In", "System.Int32", end.ToString() );
				m_log.LogParameter("In", option.GetType().ToString(), option.ToString() );
			}

			try
			{
                // Converted to the interop enumeration before the call, the same way as
                // SetLineLeading.
                Interop.RAD2D.TextSelectConstants tsc = (Valnovex.RAD2D.Interop.RAD2D.TextSelectConstants)option;
				// The start and end values are passed as given; their order and range are not
				// checked, so any invalid pair is reported only through the COM error path.
				this.ComRadObject.SetSelect(start, end, tsc);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.SetSelect");
			}
		}
		
		/// <returns>System.Void</returns>
		public void SetTextSize(double textSize, TextSizeTypeConstants sizeType)
		{

			if (m_bIsLogging)
			{
				m_log.LogFunctionStart("TextEdit.SetTextSize", this, 2);
				m_log.LogParameter("In", "System.Double", textSize.ToString() );
				m_log.LogParameter("In", sizeType.GetType().ToString(), sizeType.ToString() );
			}

			try
			{
                // Converted to the interop enumeration type before the call, the counterpart of
                // the cast back in GetTextSize.
                Interop.RAD2D.TextSizeTypeConstants tstc = (Valnovex.RAD2D.Interop.RAD2D.TextSizeTypeConstants)sizeType;
                this.ComRadObject.SetTextSize(textSize, tstc);
			}
			catch( Exception ex )
			{
				HandleRADError(ex, "");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("TextEdit.SetTextSize");
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool SubScript
		{
			get
			{
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.SubScript", this, 1);
				}

				try
				{
					// Read independently of SuperScript. The wrapper does not keep the two flags
					// consistent with each other.
					iRetVal = this.ComRadObject.SubScript;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.SubScript");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.SubScript", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					// Setting this does not touch SuperScript here; any interaction between the
					// two is up to the COM object.
					this.ComRadObject.SubScript = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.SubScript");
				}
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool SuperScript
		{
			get
			{
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.SuperScript", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.SuperScript;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.SuperScript");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.SuperScript", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					this.ComRadObject.SuperScript = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.SuperScript");
				}
			}
		}
		
		/// <returns>System.Double</returns>
		public double TextSize
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.TextSize", this, 1);
				}

				try
				{
					// Returns only the number; the size type is reported only by GetTextSize.
					iRetVal = this.ComRadObject.TextSize;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.TextSize");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.TextSize", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					// Sets the bare size and leaves the size type unchanged here. Use SetTextSize
					// to send both together.
					this.ComRadObject.TextSize = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.TextSize");
				}
			}
		}
		
		/// <returns>System.Boolean</returns>
		public bool UnderLine
		{
			get
			{
				bool iRetVal=true;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.UnderLine", this, 1);
				}

				try
				{
					iRetVal = this.ComRadObject.UnderLine;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Boolean", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.UnderLine");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.UnderLine", this, 1);
					m_log.LogParameter("In", "System.Boolean", value.ToString() );
				}

				try
				{
					this.ComRadObject.UnderLine = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.UnderLine");
				}
			}
		}
		
		/// <returns>System.Double</returns>
		public double VerticalPosition
		{
			get
			{
				double iRetVal=0;

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.VerticalPosition", this, 1);
				}

				try
				{
					// Returned as reported by COM, with 0 as the fallback after a failed read.
					iRetVal = this.ComRadObject.VerticalPosition;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogParameter("Return", "System.Double", iRetVal.ToString() );
					m_log.LogFunctionEnd("TextEdit.VerticalPosition");
				}

				return iRetVal;
			}

			set
			{

				if (m_bIsLogging)
				{
					m_log.LogFunctionStart("TextEdit.VerticalPosition", this, 1);
					m_log.LogParameter("In", "System.Double", value.ToString() );
				}

				try
				{
					this.ComRadObject.VerticalPosition = value;
				}
				catch( Exception ex )
				{
					HandleRADError(ex, "");
				}

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("TextEdit.VerticalPosition");
				}
			}
		}
		

		#endregion

		#region IDisposable Members

        /// <summary>
		/// Explicit call to cleanup resources.
		/// </summary>
        internal void Dispose() //!!! use with caution!
		{
			//indicate that this was an explicit call to perform cleanup
			Dispose(true);
			//indicate that the garbage collector need not call the destructor because resource cleanup has been done
			System.GC.SuppressFinalize(this);
		}


		/// <summary>
		/// All releasing of resources should occur here.
		/// Unmanged resources, as well as managed objects, are released by this method.
		/// </summary>
		/// <param name="bDisposing">
		/// Specify true when the user has explicitly called this method(.Dispose).
		/// Specify false if called by the destructor or finalizer.
		/// </param>
		private void Dispose(bool bDisposing)
		{
			//test to see if Dispose has already been called
			if (m_bDisposed == false)
			{
				//if called explicitly, cleanup unmanaged resources
				if(bDisposing)
				{
					//Release unmanaged resources (deal only with unmanaged resources in this section!)
					//NOTE that unmanaged resources should only be released within the bDisposing block, i.e. Dispose
					//was explicitly called by the user.  If this was called from the destructor by the garbage collector,
					//it is possible that unmanaged resource(s) may have already been released by the garbage collector and could cause
					//an error if we tried to release them again.
				}

				//release all managed resources here
                // if this is in the cache release the cache item, otherwise the users of this
                // factory manage the memory.
                if( this.m_oCacheItem != null )
                {
                    // The cache item is disposed whether the call came from Dispose() or from the
                    // finalizer, because this code sits outside the bDisposing block. The false
                    // argument is passed to the item's own Dispose.
                    this.m_oCacheItem.Dispose(false);
                    // Clearing the field makes the CacheItem getter return null after disposal.
                    this.m_oCacheItem = null;
                }
				// Set only after the cache item has been handled, so a later Dispose call skips
				// the whole block.
				this.m_bDisposed = true;
			}
		}
		#endregion
		#region internal methods

		/// <summary>
		/// This is the only place the COM reference is released; Dispose does not call it. After it
		/// runs, every member that goes through ComRadObject or GetComTextEdit throws a
		/// stale-pointer exception.
		/// </summary>
		protected internal void ReleaseComObject()
		{
			// The null check makes repeated calls do nothing.
			if (m_oComRadTextEdit != null)
			{
				// FinalReleaseComObject drops the runtime callable wrapper's reference count to
				// zero in one step, not just by one.
				System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadTextEdit);
				// Setting the field to null is what makes later accesses report a stale object
				// instead of calling a released COM object.
				m_oComRadTextEdit = null;
			}
		}
		#endregion
	}
}
