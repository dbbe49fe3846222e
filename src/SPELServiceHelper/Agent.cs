/*
 * Wraps a COM object found by ProgID and calls its members through reflection with late binding.
 * The COM instance and the last error code and text are static, so all Agent instances share one
 * object. Each public operation connects to a site and plant, calls RetrieveReport or
 * DocumentList, reads results through property getters and then releases the COM object in
 * finally. A new Agent is therefore needed for each operation. Exceptions inside the operations
 * are traced and swallowed, so they return empty strings.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SPELServiceHelper
{
    public class Agent
    {
        /// <summary>
        /// Static and set only by the constructor, so creating an Agent replaces the object for
        /// every instance.
        /// </summary>
        private static object m_agent;
        /// <summary>
        /// Filled by GetErrorDetails after a failed Connect or after RetrieveReport.
        /// </summary>
        private static string m_errorCode;
        private static string m_errorText;

        /// <summary>
        /// The ProgID lookup is told not to throw (false), and errors from both lookup and creation
        /// are traced rather than rethrown, so constructing an Agent does not fail.
        /// </summary>
        public Agent()
        {
            Trace.WriteLine("Agent:Agent");
            Type t = null;
            try {
                t = Type.GetTypeFromProgID("SPELWebAgent.WebAgent", false);
                if (t == null) {
                    // type is not registered 
                    Trace.WriteLine("Make sure SPELWebAgent.dll is registered");
                    throw new System.Runtime.InteropServices.COMException("Make sure SPELWebAgent.dll is registered");
                }
            } catch {
                Trace.WriteLine("Make sure SPELWebAgent.dll is registered catch");
            }

            try {
                m_agent = Microsoft.VisualBasic.Interaction.CreateObject("SPELWebAgent.WebAgent");
            } catch (Exception ex) {
                Trace.WriteLine("Make sure SPELWebAgent.dll is registered catch");
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// FinalReleaseComObject drops all wrapper references at once, so m_agent cannot make COM
        /// calls again until a new Agent is built. Any exception, including the one raised for
        /// null, is traced.
        /// </summary>
        public void ReleaseAgent()
        {
            Trace.WriteLine("Agent:ReleaseAgent");
            try
            {
                Marshal.FinalReleaseComObject(m_agent);                
            }
            catch (Exception e)
            {                            
                Trace.Write(e.ToString());
            }
        }

        /// <summary>
        /// Property values that are null become empty strings. Reflection errors are not caught
        /// here and propagate to the caller.
        /// </summary>
        public void GetErrorDetails(
            out string errorCode, out string errorText)
        {
            Trace.WriteLine("Agent:GetErrorDetails");
            errorCode = "";
            errorText = "";

            object oResultCode = m_agent.GetType().InvokeMember(
                "ErrorCode", BindingFlags.GetProperty, null, m_agent, null);
            object oResultText = m_agent.GetType().InvokeMember(
                "ErrorText", BindingFlags.GetProperty, null, m_agent, null);


            if (oResultCode != null)
            {
                errorCode = oResultCode.ToString();
            }
            if (oResultText != null)
            {
                errorText = oResultText.ToString();
            }
        }

        private void Connect(string site, string plant)
        {
            Trace.WriteLine(string.Format("Agent:Connect:{0},{1}", site, plant));
            // site is trimmed here but plant is not; GetDocumentList trims both before it calls
            // this method.
            object[] parms = new object[] {
                site.Trim(),
                plant
            };
            var connect = m_agent.GetType().InvokeMember(
                "Connect", BindingFlags.InvokeMethod, null, m_agent, parms);

            // The COM result is cast to bool. A failed connect records error details and throws,
            // so the caller does not go on to the next call.
            if (!(bool)connect)
            {
                GetErrorDetails(out m_errorCode, out m_errorText);
                throw new COMException(string.Format("Connect failed: {0} {1}", m_errorCode, m_errorText));
            }
        }

        /// <summary>
        /// Reads the DocumentDirectory property as text; a null value yields an empty string.
        /// </summary>
        private string GetDocumentDirectory()
        {
            Trace.WriteLine("Agent:GetDocumentDirectory");

            string result = "";
            object oResult = m_agent.GetType().InvokeMember(
                "DocumentDirectory", BindingFlags.GetProperty, null, m_agent, null);

            if (oResult != null)
                result = oResult.ToString();
            else
                Trace.WriteLine("result is null");

            Trace.WriteLine("Agent:GetDocumentDirectory " + result);
            return result;
        }

        /// <summary>
        /// Prefixes two backslashes, the machine name and a backslash unless the path already
        /// contains the machine name, ignoring case. On machine SRV, "share\r.pdf" becomes
        /// "\\SRV\share\r.pdf", while "\\srv\share" is returned unchanged.
        /// </summary>
        public string MapUncPath(string path)
        {
            string filepath;
            if (!path.ToLower().Contains(Environment.MachineName.ToLower()))
                filepath = "\\\\" + Environment.MachineName + "\\" + path;
            else
                filepath = path;
            
            return filepath;
        }

        public string GenerateReport(string site, string plant,
            string entityTypeName, string entityId, string ReportId, string reportTypeName)
        {
            Trace.WriteLine("Agent:GenerateReport");
            var result = "";
            // These checks run before the try, so ArgumentNullException reaches the caller,
            // whereas later failures are swallowed.
            if (site == null)
                throw new ArgumentNullException("site");
            if (plant == null)
                throw new ArgumentNullException("plant");
            if (entityTypeName == null)
                throw new ArgumentNullException("entityTypeName");
            if (entityId == null)
                throw new ArgumentNullException("entityId");
            if (ReportId == null)
                throw new ArgumentNullException("ReportId");
            if (reportTypeName == null)
                throw new ArgumentNullException("reportTypeName");

            try
            {
                Connect(site, plant);

                // Joins the report id, entity type and entity id with pipes, e.g. "R1|Cable|42".
                var reportConfigurations = string.Format("{0}|{1}|{2}", ReportId, entityTypeName, entityId);

                var parms = new object[] {
                reportConfigurations,
                reportTypeName
                };

                Trace.WriteLine("Agent:GenerateReport " + m_agent);
                Trace.WriteLine("Agent:GenerateReport" + parms);
                var retValue = m_agent.GetType().InvokeMember(
                    "RetrieveReport", BindingFlags.InvokeMethod, null, m_agent, parms);

                // Error details are read after every retrieval. The returned path is the agent's
                // DocumentDirectory property, read afterwards only when the retrieval succeeded.
                GetErrorDetails(out m_errorCode, out m_errorText);
                if ((bool)retValue)
                    result = GetDocumentDirectory();
                Trace.WriteLine("path " + result);                
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());                
            }
            finally
            {
                // Releasing here means this Agent cannot run a second operation.
                ReleaseAgent();
            }
            
            return result;
        }

        public string GetDocumentList(string site, string plant, string itemType, string sp_id)
        {
            // Starts empty and stays empty if the connection, the list call or the conversion
            // fails.
            string xml = "";
            try
            {
                Connect(site.Trim(), plant.Trim());
                bool bExists = DocList(itemType, sp_id, ref xml);
                if (!bExists)
                    Trace.WriteLine("List not found");

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            finally
            {                
                ReleaseAgent();
            }
            
            return xml;
        }

        /// <summary>
        /// Static because it uses only the static m_agent.
        /// </summary>
        static bool DocList(
                  string itemType, string sp_id, ref string xml)
        {

            // Marks the third argument as by-ref for the COM call, so the agent writes the XML
            // back into parms[2]. The binder updates the array, not the xml variable itself.
            ParameterModifier pm = new ParameterModifier(3);
            // The third parameters are defined as Ref arguments.
            pm[2] = true;


            object[] parms = new object[]{
            itemType, sp_id, xml};

            ParameterModifier[] modifiers =
                { pm };
                

            var bExists = m_agent.GetType().InvokeMember(
                "DocumentList",  BindingFlags.InvokeMethod, null, m_agent, parms,
                modifiers, null, null);



            // Copies the XML out only when DocumentList returns true; otherwise xml keeps its
            // incoming value.
            if ((bool)bExists)
                xml = parms[2].ToString();

            return (bool)bExists;
        }
    }
}
