/*
 * Hosts the engine's colour combo box ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraColorComboBox in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrColorComboBoxEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The ClsidAttribute and the base constructor carry the same CLSID, one with braces and one
/// without. DefaultEvent names ColorChanged, the event a designer wires on double-click. The class
/// is abstract, so a form hosts a concrete subclass of it.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d53-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("ColorChanged")]
public abstract class AxigrColorComboBox : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Assigned only in AttachInterfaces. It stays null before that call or if the cast there
	/// fails, and every member except Font checks it before forwarding.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorComboBox ocx;
	private AxigrColorComboBoxEventMulticaster eventMulticaster;
	/// <summary>
	/// Created by CreateSink and released by DetachSink. It keeps its default null if the
	/// ConnectionPointCookie constructor throws.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	public AxigrColorComboBox() : base("0f3d1d53-b8e9-11d6-814a-0050dac52f62")
	{
		// Gives AxHost's About verb the AboutBox method, which needs ocx to be attached.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// Hidden serialization keeps this property out of designer-generated code, so no generated
	/// setter can run before ocx is set.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsEnabled
	{
		// Nothing is cached on the .NET side. Each read or write is a live call to the control.
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsEnabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsEnabled = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool NoneAllowed
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoneAllowed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NoneAllowed; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoneAllowed", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NoneAllowed = value; }
	}
	/// <summary>
	/// Browsable(true) lifts the class-level Browsable(false) for this one member, so Font still
	/// shows in the property grid. -512 is the standard dispatch ID of the stock Font property.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-512), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override System.Drawing.Font Font
	{
		// Font is the only member that works without a control. While ocx is null, it falls back
		// to the Font inherited from the base control.
		get { if (ocx != null) return GetFontFromIFont(ocx.Font); return base.Font; }
		// The inherited Font is updated first in every case. The conversion to an OLE font and the
		// cast to stdole.StdFont run only once ocx exists.
		set { base.Font = value; if (ocx != null) ocx.Font = (stdole.StdFont)GetIFontFromFont(value); }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color CurrentColor
	{
		// The control's value is read as an OLE colour in 0x00BBGGRR order. For example,
		// 0x000000FF comes back as red, with R 255, G 0 and B 0.
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.CurrentColor); }
		// The setter converts the other way, so Color.Red reaches the control as 0x000000FF.
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrentColor = GetOleColorFromColor(value); }
	}
	/// <summary>
	/// Unlike CurrentColor, newColor is passed to the control as a raw uint with no conversion from
	/// Color. The int result is returned as the control gives it.
	/// </summary>
	public virtual int AddColor(uint newColor, string lpName)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.AddColor(newColor, lpName);
	}
	/// <summary>
	/// The index and the result pass through unchanged, and no range check is made here.
	/// </summary>
	public virtual int DeleteColor(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.DeleteColor(nIndex);
	}
	public virtual int GetCount()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetCount();
	}
	/// <summary>
	/// The entry at nIndex gets the same OLE-to-Color conversion as the CurrentColor getter.
	/// </summary>
	public virtual System.Drawing.Color GetColorFromCB(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetColorFromCB", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return GetColorFromOleColor(ocx.GetColorFromCB(nIndex));
	}
	public virtual void ResetContent()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.ResetContent();
	}
	/// <summary>
	/// The red, green and blue getters return the control's ints directly, with no conversion
	/// through Color. Reading all three takes three separate calls to the control.
	/// </summary>
	public virtual int GetRedValue()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRedValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetRedValue();
	}
	public virtual int GetGreenValue()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGreenValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetGreenValue();
	}
	public virtual int GetBlueValue()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBlueValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetBlueValue();
	}
	/// <summary>
	/// AutomaticAdd, AppProgID and Type forward their bool, string and short values to the control
	/// without conversion.
	/// </summary>
	[System.Runtime.InteropServices.DispId(12), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool AutomaticAdd
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutomaticAdd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AutomaticAdd; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutomaticAdd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AutomaticAdd = value; }
	}
	[System.Runtime.InteropServices.DispId(13), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual string AppProgID
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AppProgID; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AppProgID = value; }
	}
	[System.Runtime.InteropServices.DispId(14), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual short Type
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Type; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Type = value; }
	}
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}

	/// <summary>
	/// Raised only through RaiseOnColorChanged, which the sink calls. The argument carries the
	/// control's colour as a raw uint, not as a Color.
	/// </summary>
	public event _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;
	public event _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;

	/// <summary>
	/// AxHost calls this to connect the control's events. The connection uses ocx as its source, so
	/// it relies on AttachInterfaces having set ocx already.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrColorComboBoxEventMulticaster(this);
			// The third argument is the event interface the sink implements. If ocx is null or the
			// connection fails, the constructor throws and cookie is left unset.
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorPickerComboBoxEvents));
		}
		catch (System.Exception ex)
		{
			// The exception is only written to debug output and is not rethrown. The control still
			// runs, but neither event reaches .NET handlers.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void DetachSink()
	{
		try
		{
			// Ends the connection made in CreateSink. If cookie was never set, this call throws,
			// and the catch below logs the exception.
			cookie.Disconnect();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void AttachInterfaces()
	{
		try
		{
			// GetOcx returns the hosted ActiveX object. If that object does not implement
			// _AlraraColorComboBox, the cast throws and ocx stays null.
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorComboBox)GetOcx();
		}
		catch (System.Exception ex)
		{
			// Because the exception is not rethrown, a failed attach shows up later, as an
			// exception from the first member used.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Called by the sink, which passes the wrapper itself as sender. With no handler attached, the
	/// event is dropped.
	/// </summary>
	internal void RaiseOnColorChanged(object sender, _AlraraColorPickerComboBoxEvents_ColorChangedEvent e)
	{
		if (ColorChanged != null) ColorChanged(sender, e);
	}

	internal void RaiseOnColorNotFound(object sender, _AlraraColorPickerComboBoxEvents_ColorNotFoundEvent e)
	{
		if (ColorNotFound != null) ColorNotFound(sender, e);
	}

}

/// <summary>
/// ClassInterface(None) means COM sees this object only through the event interface it implements.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrColorComboBoxEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorPickerComboBoxEvents
{
	private AxigrColorComboBox parent;

	public AxigrColorComboBoxEventMulticaster(AxigrColorComboBox parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// The control calls this method through the connection point. The uint is wrapped unchanged in
	/// an argument object and raised on the parent, with the parent as sender.
	/// </summary>
	public virtual void ColorChanged(uint newColor)
	{
		_AlraraColorPickerComboBoxEvents_ColorChangedEvent e = new _AlraraColorPickerComboBoxEvents_ColorChangedEvent(newColor);
		parent.RaiseOnColorChanged(parent, e);
	}

	public virtual void ColorNotFound(uint newColor)
	{
		_AlraraColorPickerComboBoxEvents_ColorNotFoundEvent e = new _AlraraColorPickerComboBoxEvents_ColorNotFoundEvent(newColor);
		parent.RaiseOnColorNotFound(parent, e);
	}

}

/// <summary>
/// The argument object for ColorChanged. Its public newColor field holds the control's value as
/// passed, not converted to a Color.
/// </summary>
public class _AlraraColorPickerComboBoxEvents_ColorChangedEvent
{
	public uint newColor;
	public _AlraraColorPickerComboBoxEvents_ColorChangedEvent(uint newColor)
	{
		this.newColor = newColor;
	}
}

public class _AlraraColorPickerComboBoxEvents_ColorNotFoundEvent
{
	public uint newColor;
	public _AlraraColorPickerComboBoxEvents_ColorNotFoundEvent(uint newColor)
	{
		this.newColor = newColor;
	}
}

}
