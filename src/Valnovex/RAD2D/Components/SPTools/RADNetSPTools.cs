/*
 * Wraps COM column-header and list-item objects of a list control in .NET classes that scripts
 * call directly. Every member follows one pattern: if logging is on, trace the entry and inputs,
 * forward the call to the COM object inside try/catch, pass any exception to HandleRADError, then
 * trace the result. When the COM call fails, the member returns its default value (0, false or
 * null). IgrColumnHeaders keeps a dictionary from each COM header to the wrapper that Add created,
 * so get_Item and enumeration return those same wrapper instances. Disposing a wrapper calls
 * Marshal.FinalReleaseComObject on its COM reference.
 */
using System;
using InteropCs = Valnovex.RAD2D.Interop.Components.SPTools ;
using CptCs = Valnovex.RAD2D.Components.SPTools ;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel ;
using System.Collections.Generic ;
using System.Windows.Forms;
using System.Security;

using Valnovex.RAD2D.Components.ErrorLogger;
namespace Valnovex.RAD2D.Components.SPTools
{
#region "Valnovex.SP3D.Tools.IgrColumnHeader"
	/// <summary>
	/// Holds one COM column header. The constructor is internal, and in this file only
	/// IgrColumnHeaders.Add creates one and records it in its map.
	/// </summary>
	public class IgrColumnHeader
	{
		internal IgrColumnHeader(InteropCs.IgrColumnHeader412 columnHeader)
		{
			m_IgrColumnHeader = columnHeader;
			// The logging flag is read once here, so turning logging on or off later does not
			// change tracing for an existing wrapper.
			m_bIsLogging = Logger.m_log.IsLogging();
		}
		
		/// <summary>
		/// Dispose(false) does not look at its flag, so finalization also calls
		/// FinalReleaseComObject on the COM header.
		/// </summary>
		~IgrColumnHeader()
		{
			Dispose(false);
		}
		
		/// <summary>
		/// IgrColumnHeaders calls this from Clear and from its own Dispose. SuppressFinalize stops
		/// the finalizer from repeating the release.
		/// </summary>
		internal void Dispose()
		{
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool bDisposing)
		{
			
			// m_bDisposed makes a second Dispose a no-op. After FinalReleaseComObject, any other
			// .NET reference to the same runtime callable wrapper can no longer call into COM.
			if (!m_bDisposed)
			{
				Marshal.FinalReleaseComObject(m_IgrColumnHeader);
				m_IgrColumnHeader = null;
				m_bDisposed = true;
			}
		}

		private InteropCs.IgrColumnHeader412 m_IgrColumnHeader;
		private bool m_bDisposed;
		private bool m_bIsLogging;

		public System.Int16 Index
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrColumnHeader.Index", this, 1);
				// If the COM call throws and control reaches the return, the caller gets 0.
				Int16 retVal =0;
				try
				{
					retVal = (Int16)m_IgrColumnHeader.Index;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeader.Index wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.Int32",retVal.ToString());
					Logger.m_log.LogFunctionEnd("IgrColumnHeader.Index");
				}
				return retVal;
			}
		}

		public System.String Text
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrColumnHeader.Text", this, 1);
				// Stays null when the COM read fails, and the log then records a null output.
				String retVal =null;
				try
				{
					retVal = m_IgrColumnHeader.Text;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeader.Text wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.String",retVal);
					Logger.m_log.LogFunctionEnd("IgrColumnHeader.Text");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrColumnHeader.Text", this, 1);
					Logger.m_log.LogParameter("In","System.String",value);
				}
				
				try
				{
					// The value goes to COM unchanged, including null. Any validation is left to
					// the COM side.
					m_IgrColumnHeader.Text = value;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeader.Text wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrColumnHeader.Text");
			}
		}

		public System.Int16 Width
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrColumnHeader.Width", this, 1);
				Int16 retVal =0;
				try
				{
					retVal = m_IgrColumnHeader.Width;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeader.Width wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.Int32",retVal.ToString());
					Logger.m_log.LogFunctionEnd("IgrColumnHeader.Width");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrColumnHeader.Width", this, 1);
					Logger.m_log.LogParameter("In","System.Int32",value.ToString());
				}
				
				try
				{
					m_IgrColumnHeader.Width = value;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeader.Width wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrColumnHeader.Width");
			}
		}

	}
#endregion

#region "Valnovex.SP3D.Tools.IgrColumnHeaders"
	/// <summary>
	/// Enumerates IgrColumnHeader wrappers by index through get_Item. It only knows about headers
	/// that were created through its own Add.
	/// </summary>
	public class IgrColumnHeaders : System.Collections.Generic.IEnumerable<IgrColumnHeader>,IEnumerable
	{
		internal IgrColumnHeaders(InteropCs.IIgrColumnHeaders columnHeaders)
		{
			m_ComIgrColumnHeaders = columnHeaders;
			// get_Item finds a wrapper only if the object returned by the COM indexer matches a
			// key stored here by Add.
			m_oMapColumnHeader = new Dictionary<InteropCs.IgrColumnHeader412, IgrColumnHeader>();
			m_bIsLogging = Logger.m_log.IsLogging();
		}

		~IgrColumnHeaders()
		{
			Dispose(false);
		}
		
		internal void Dispose()
		{
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		private InteropCs.IIgrColumnHeaders m_ComIgrColumnHeaders;
		private System.Collections.Generic.Dictionary<InteropCs.IgrColumnHeader412,IgrColumnHeader> m_oMapColumnHeader;
		private bool m_bDisposed;
		private bool m_bIsLogging;

		/// <summary>
		/// Disposes every cached header wrapper, which releases each COM header, and then drops the
		/// map. Any later member that touches m_oMapColumnHeader therefore fails and is reported
		/// through the error handler.
		/// </summary>
		private void Dispose(bool bDisposing)
		{
			
			if (!m_bDisposed)
			{
				foreach(InteropCs.IgrColumnHeader412 column in m_oMapColumnHeader.Keys)
				{
					IgrColumnHeader col = m_oMapColumnHeader[column];
					col.Dispose();
				}
				m_oMapColumnHeader = null;
			}
			m_bDisposed = true;
		}

		public int Count
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrColumnHeaders.Count", this, 1);
				// When Count fails it yields 0, so enumeration then produces no items.
				int retVal =0;
				try
				{
					retVal = (System.Int32)m_ComIgrColumnHeaders.Count;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeaders.Count wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.Int32",retVal.ToString());
					Logger.m_log.LogFunctionEnd("IgrColumnHeaders.Count");
				}
				return retVal;
			}
		}

		/// <summary>
		/// Index, Text and Width go to COM unchanged, so Add does not shift Index the way get_Item
		/// and Remove do. If the COM call returns an object that is already a key in the map,
		/// Dictionary.Add throws ArgumentException. The handler is then called, and the new wrapper
		/// is still returned without being recorded.
		/// </summary>
		public IgrColumnHeader Add(System.Int16 Index =1, System.String Text =null, System.Int16 Width =0)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("IgrColumnHeaders.Add", this, 3);
				Logger.m_log.LogParameter("In","System.Int32",Index.ToString());
				Logger.m_log.LogParameter("In","System.String",Text);
				Logger.m_log.LogParameter("In","System.Int32",Width.ToString());
			}
			
			IgrColumnHeader retValue =null ;
			try
			{
				InteropCs.IgrColumnHeader412 newColHeader = m_ComIgrColumnHeaders.Add(Index,Text,Width);
				retValue = new IgrColumnHeader(newColHeader);
				m_oMapColumnHeader.Add(newColHeader,retValue);
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeaders.Add wrapper method");
			}
			if (m_bIsLogging)
			{
				Logger.m_log.LogParameter("Out",retValue);
				Logger.m_log.LogFunctionEnd("IgrColumnHeaders.Add");
			}
						
			return retValue;
		}

		/// <summary>
		/// The COM collection is cleared first. If that throws, the map and its wrappers are left
		/// as they were.
		/// </summary>
		public void Clear()
		{
			if (m_bIsLogging)
				Logger.m_log.LogFunctionStart("IgrColumnHeaders.Clear", this, 0);
			
			try
			{
				m_ComIgrColumnHeaders.Clear();
				foreach(InteropCs.IgrColumnHeader412 column in m_oMapColumnHeader.Keys)
				{
					IgrColumnHeader col = m_oMapColumnHeader[column];
					// Disposing each cached wrapper releases its COM header. After that, the map
					// is emptied so later lookups cannot return released wrappers.
					col.Dispose();
				}
				m_oMapColumnHeader.Clear();
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeaders.Clear wrapper method");
			}
			if (m_bIsLogging)
				Logger.m_log.LogFunctionEnd("IgrColumnHeaders.Clear");
		}

		/// <summary>
		/// Index is zero-based: 0 reads COM item 1 and 2 reads COM item 3. A negative index raises
		/// InvalidEnumArgumentException. A header that was never added through this wrapper raises
		/// InvalidOperationException. Both go to the handler and leave the result null.
		/// </summary>
		public IgrColumnHeader get_Item(System.Int16 Index)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("IgrColumnHeaders.get_Item", this, 1);
				Logger.m_log.LogParameter("In","System.Int32",Index.ToString());
			}
			
			IgrColumnHeader retValue =null ;
			try
			{
				if(Index < 0 )		
					throw new InvalidEnumArgumentException("IgrColumnHeader.get_Item, Index should be >= 0");

				// Adding one happens in the default unchecked context, so 32767 wraps to -32768
				// before it reaches the COM indexer.
				Index = (Int16)(Index + 1);
				InteropCs.IgrColumnHeader412 columnHeader = m_ComIgrColumnHeaders[Index];
				if(columnHeader != null && m_oMapColumnHeader.ContainsKey(columnHeader) )
					retValue = m_oMapColumnHeader[columnHeader];
				else		
					throw new InvalidOperationException("IgrColumnHeader does not exist");
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeaders.get_Item wrapper method");
			}
			if (m_bIsLogging)
			{
				Logger.m_log.LogParameter("Out",retValue);
				Logger.m_log.LogFunctionEnd("IgrColumnHeaders.get_Item");
			}
						
			return retValue;
		}

		/// <summary>
		/// Index is zero-based like in get_Item, and there is no negative check. The map entry is
		/// removed before the COM item. If the COM Remove then fails, the header stays in the
		/// control but is gone from the map. Once the COM item is removed, the removed wrapper is
		/// disposed, as Clear does, which releases its COM header.
		/// </summary>
		public void Remove(System.Int16 Index)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("IgrColumnHeaders.Remove", this, 1);
				Logger.m_log.LogParameter("In","System.Int32",Index.ToString());
			}
			
			try
			{
				InteropCs.IgrColumnHeader412 columnHeader;
				Index = (Int16)(Index+1);
				columnHeader = m_ComIgrColumnHeaders[Index] ;
				IgrColumnHeader col;
				m_oMapColumnHeader.TryGetValue(columnHeader, out col);
				// Dictionary.Remove returns false without throwing when the header was never
				// mapped.
				m_oMapColumnHeader.Remove(columnHeader);
				m_ComIgrColumnHeaders.Remove(Index);
				if (col != null)
					col.Dispose();
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrColumnHeaders.Remove wrapper method");
			}
			if (m_bIsLogging)
				Logger.m_log.LogFunctionEnd("IgrColumnHeaders.Remove");
		}




		/// <summary>
		/// Count is read once before the loop, so headers added or removed while enumerating are
		/// not seen. Each item is fetched lazily through get_Item. An index with no mapped wrapper
		/// therefore yields null after the handler is called, and the loop continues.
		/// </summary>
		IEnumerator<IgrColumnHeader> IEnumerable<IgrColumnHeader>.GetEnumerator()
		{
			Int32 nCount = this.Count;
			IgrColumnHeader column;
			for (Int16 i = 0; i < nCount; i++)
			{
				column = this.get_Item(i);
				yield return column;
			}
		}
		
		/// <summary>
		/// Same count-once, index-from-zero walk as the generic enumerator, returned as untyped
		/// objects.
		/// </summary>
		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			Int32 nCount = this.Count ;
			for (Int16 i =0; i < nCount; i++)
				yield return this.get_Item(i);
		}

	}
#endregion

#region "Valnovex.SP3D.Tools.IgrListItem"
	/// <summary>
	/// Holds one COM list item. It uses the same logging, error-handling and disposal pattern as
	/// IgrColumnHeader, and no collection in this file caches it.
	/// </summary>
	public class IgrListItem
	{
		internal IgrListItem(InteropCs.IgrListItem412 listItem)
		{
			m_ComIgrListItem = listItem;
			m_bIsLogging = Logger.m_log.IsLogging();
		}
		
		~IgrListItem()
		{
			Dispose(false);
		}

		internal void Dispose()
		{
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the COM list item once. Later property calls fail on the null reference and are
		/// reported to the handler.
		/// </summary>
		private void Dispose(bool bDisposing)
		{
			
			if (!m_bDisposed)
			{
				Marshal.FinalReleaseComObject(m_ComIgrListItem);
				m_ComIgrListItem = null;
				m_bDisposed = true;
			}
		}

		private InteropCs.IgrListItem412 m_ComIgrListItem;
		private bool m_bDisposed;
		private bool m_bIsLogging;

		/// <summary>
		/// Converts the COM object through InteropUtils in both directions. The getter casts the
		/// converted object to Application, so a wrapper of another type raises
		/// InvalidCastException, which goes to the handler and leaves the result null.
		/// </summary>
		public Application ApplObject
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrListItem.ApplObject", this, 1);
				Application retVal =null;
				try
				{
					object tempValue = m_ComIgrListItem.ApplObject;
					// A null from COM is turned into InvalidComObjectException so the handler
					// records it, instead of returning null silently.
					if(tempValue == null)
						throw new System.Runtime.InteropServices.InvalidComObjectException("Application method returned null object");
					retVal = (Application)InteropUtils.COMToNetWrapper(tempValue, true);
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.ApplObject wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out",retVal);
					Logger.m_log.LogFunctionEnd("IgrListItem.ApplObject");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrListItem.ApplObject", this, 1);
					Logger.m_log.LogParameter("In",value);
				}
				
				try
				{
					// The .NET wrapper is converted back to its COM object before it is assigned.
					Object com = InteropUtils.NetWrapperToCOM(value, true);
					m_ComIgrListItem.ApplObject = com;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.ApplObject wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrListItem.ApplObject");
			}
		}

		public System.Int16 Index
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrListItem.Index", this, 1);
				Int16 retVal =0;
				try
				{
					// The COM index is cast to Int16. This class does not convert it to a
					// zero-based index.
					retVal = (Int16)m_ComIgrListItem.Index;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Index wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.Int32",retVal.ToString());
					Logger.m_log.LogFunctionEnd("IgrListItem.Index");
				}
				return retVal;
			}
		}

		public System.String Key
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrListItem.Key", this, 1);
				String retVal =null;
				try
				{
					retVal = m_ComIgrListItem.Key;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Key wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.String",retVal);
					Logger.m_log.LogFunctionEnd("IgrListItem.Key");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrListItem.Key", this, 1);
					Logger.m_log.LogParameter("In","System.String",value);
				}
				
				try
				{
					m_ComIgrListItem.Key = value;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Key wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrListItem.Key");
			}
		}

		public System.Boolean Selected
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrListItem.Selected", this, 1);
				Boolean retVal =false;
				try
				{
					retVal = m_ComIgrListItem.Selected;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Selected wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.Boolean",retVal.ToString());
					Logger.m_log.LogFunctionEnd("IgrListItem.Selected");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrListItem.Selected", this, 1);
					Logger.m_log.LogParameter("In","System.Boolean",value.ToString());
				}
				
				try
				{
					m_ComIgrListItem.Selected = value;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Selected wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrListItem.Selected");
			}
		}

		public System.String Text
		{
			get
			{
				if (m_bIsLogging)
					Logger.m_log.LogFunctionStart("IgrListItem.Text", this, 1);
				String retVal =null;
				try
				{
					retVal = m_ComIgrListItem.Text;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Text wrapper method");
				}
				if (m_bIsLogging)
				{
					Logger.m_log.LogParameter("Out", "System.String",retVal);
					Logger.m_log.LogFunctionEnd("IgrListItem.Text");
				}
				return retVal;
			}
			set
			{
				if (m_bIsLogging)
				{
					Logger.m_log.LogFunctionStart("IgrListItem.Text", this, 1);
					Logger.m_log.LogParameter("In","System.String",value);
				}
				
				try
				{
					m_ComIgrListItem.Text = value;
				}
				
				catch(System.Exception e)
				{
					Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.Text wrapper method");
				}
				if (m_bIsLogging)
					Logger.m_log.LogFunctionEnd("IgrListItem.Text");
			}
		}

		/// <summary>
		/// Index is passed straight to COM without the one-based shift that
		/// IgrColumnHeaders.get_Item applies. The result stays null if the call fails.
		/// </summary>
		public string get_SubItems(System.Int16 Index)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("IgrListItem.get_SubItems", this, 1);
				Logger.m_log.LogParameter("In","System.Int32",Index.ToString());
			}
			
			String retVal =null;
			try
			{
				retVal = m_ComIgrListItem.get_SubItems(Index);
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.get_SubItems wrapper method");
			}
			if (m_bIsLogging)
			{
				Logger.m_log.LogParameter("Out",retVal);
				Logger.m_log.LogFunctionEnd("IgrListItem.get_SubItems");
			}
						
			return retVal;
		}

		/// <summary>
		/// Index and pVal are forwarded unchanged, which matches get_SubItems, so the same Index
		/// reads back the value written here.
		/// </summary>
		public void set_SubItems(System.Int16 Index, System.String pVal)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("IgrListItem.set_SubItems", this, 2);
				Logger.m_log.LogParameter("In","System.Int32",Index.ToString());
				Logger.m_log.LogParameter("In","System.String",pVal);
			}
			
			try
			{
				m_ComIgrListItem.set_SubItems(Index,pVal);
			}
			
			catch(System.Exception e)
			{
				Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in IgrListItem.set_SubItems wrapper method");
			}
			if (m_bIsLogging)
				Logger.m_log.LogFunctionEnd("IgrListItem.set_SubItems");
		}


	}
#endregion

}
