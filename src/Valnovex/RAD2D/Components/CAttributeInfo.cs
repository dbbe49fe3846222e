/*
 * Holds one attribute as a name and an untyped value; every getter and setter logs its call when
 * logging is on.
 */
using System;
using Microsoft.Win32;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
	public class CAttributeInfo : RADObject
	{
		// members
		private string m_strName;
		/// <summary>
		/// Typed as object, so any value or null can be stored, and callers must cast it when they
		/// read it.
		/// </summary>
		private object m_vValue;

		// constructor
		public CAttributeInfo()
		{}

		//destructor
		~CAttributeInfo()
		{
			if(m_bIsLogging)
				m_log.LogFunctionStart("CAttributeInfo.~CAttributeInfo",this,0);

			// The finalizer clears both references and logs the call.
			m_strName = null;
			m_vValue = null;

			if(m_bIsLogging)
				m_log.LogFunctionEnd("CAttributeInfo.~CAttributeInfo");		
		}

		// properties
		public object Value
		{
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAttributeInfo.Value",this,1);
					m_log.LogParameter("object", value);
				}

				m_vValue = value;
						
				if(m_bIsLogging)
					m_log.LogFunctionEnd("CAttributeInfo.Value");	
			}

			get
			{
				if(m_bIsLogging)
					m_log.LogFunctionStart("CAttributeInfo.Value",this,0);

				if(m_bIsLogging)
				{
					m_log.LogParameter("object", m_vValue);
					m_log.LogFunctionEnd("CAttributeInfo.Value");
				}
				// Returns null until Value has been set.
				return m_vValue;
			}
		}

		public string Name
		{
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAttributeInfo.Name",this,1);
					m_log.LogParameter("System.String", value);
				}

				m_strName = value;
				
				if(m_bIsLogging)
					m_log.LogFunctionEnd("CAttributeInfo.Name");
			}

			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CAttributeInfo.Name",this,0);
					m_log.LogParameter("System.String", m_strName);
					m_log.LogFunctionEnd("CAttributeInfo.Name");
				}
				// Returns null until Name is set; no empty-string default is applied.
				return m_strName;
			}
		}

	}
}
