/*
 * Holds a message notification's data in three settable properties with no validation, so each
 * getter returns whatever its setter last stored, or null if it was never set.
 */
using System;

using Valnovex.Spel.ComponentModel;

namespace Valnovex.Spel.ComponentModel
{
	/// <summary> 
	///	Implements the event args for Message Event
	/// </summary>
	public class MessageEventArgs : System.EventArgs
	{
		private string strMsgID;
		private string strParam;
		private object varParam;

		public string StrMsgID
		{
			set
			{
				this.strMsgID = value;
			}
			get
			{
				return(this.strMsgID);
			}
		}

        public string StrParam
		{
			set
			{
				this.strParam = value;
			}
			get
			{
				return(this.strParam);
			}
		}

		/// <summary>
		/// Handlers must cast this value to whatever type the raiser stored.
		/// </summary>
		public object VarParam
		{
			set
			{
				this.varParam = value;
			}
			get
			{
				return(this.varParam);
			}
		}
	}
}
