/*
 * Stand-in for the native PipelineTree ActiveX control (the coclass that IxviRen.PipelineTreeClass
 * declares, same CLSID). The control shows POD files as a tree, which can't be drawn here; the
 * stand-in keeps the working units set per value type key, the one setting a run reads back. The
 * COM runtime stand-in creates it for `new PipelineTreeClass()`. Nothing here calls the other
 * members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxviRen.StandIn
{
    [ComVisible(true), Guid("206E8488-1579-4E32-B215-312B3E55841E"), ClassInterface(ClassInterfaceType.None)]
    public class PipelineTree : _DPipelineTree
    {
        private readonly Dictionary<string, eWorkingUnitsType> m_workingUnits = new Dictionary<string, eWorkingUnitsType>();

        public eWorkingUnitsType get_WorkingUnits(string ValueTypeKey)
        {
            eWorkingUnitsType units;
            return m_workingUnits.TryGetValue(ValueTypeKey, out units) ? units : eWorkingUnitsType.eWUTDefault;
        }

        public void set_WorkingUnits(string ValueTypeKey, eWorkingUnitsType p1) { m_workingUnits[ValueTypeKey] = p1; }

        public void AboutBox() { throw new NotImplementedException(); }
        public void AddPODFile(object PODFile) { throw new NotImplementedException(); }
        public void AddToSelection(object Object) { throw new NotImplementedException(); }
        public object AddPODFileByName(ref string FileName) { throw new NotImplementedException(); }
        public void ClearBold(object Object) { throw new NotImplementedException(); }
        public void ClearSelection() { throw new NotImplementedException(); }
        public string get_AttributeWorkingUnits(string AttributeName) { throw new NotImplementedException(); }
        public string get_DisplayNames(string Key) { throw new NotImplementedException(); }
        public void MakeBold(object Object) { throw new NotImplementedException(); }
        public void RemoveFromSelection(object Object) { throw new NotImplementedException(); }
        public void RemovePODFile(object PODFile) { throw new NotImplementedException(); }
        public void SetSelection(object Object) { throw new NotImplementedException(); }
        public void set_AttributeWorkingUnits(string AttributeName, string p1) { throw new NotImplementedException(); }
        public void set_DisplayNames(string Key, string p1) { throw new NotImplementedException(); }
        public void ShowBrokenItems() { throw new NotImplementedException(); }
        public object TestGetSelection() { throw new NotImplementedException(); }
        public void Update(object Object) { throw new NotImplementedException(); }
        public void UpdateAll() { throw new NotImplementedException(); }
    }
}
