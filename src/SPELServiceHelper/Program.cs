/*
 * Reads one semicolon-separated argument, splits it into fields and uses the sixth field to choose
 * a path: generate a report and print its folder path, or fetch an item's document list and print
 * the returned XML. Each path creates an Agent, calls one of its methods and releases the COM
 * object in a finally block. Failures are only traced, so the program still prints an empty
 * string.
 */
using System;
using System.Diagnostics;

namespace SPELServiceHelper
{
    class Program
    {
        static void Main(string[] args)
        {
            // Only the first argument is read; the whole request must arrive as one token.
            var arguments = args[0];
            //site;plant;entityTypeName;entityId;ReportId;reportTypeName
            var par = arguments.Split(';');
            // Six fields are always needed, because par[5] is read before any path is chosen. For
            // example, "s;p;t;42;R1;DocumentList" lists documents for type t and id 42, and field
            // five is ignored.
            if (par[5] != "DocumentList")
            {
                GenerateReport(par[0], par[1], par[2], par[3], par[4], par[5]);
                return;
            }
            var xml = GetDocumentList(par[0], par[1], par[2], par[3]);       
            Console.Out.WriteLine(xml);        
        }

        private static void GenerateReport(string site, string plant, string entityTypeName, string entityId, string reportId, string reportTypeName)
        {
            Trace.WriteLine(string.Format("{0}-{1}-{2}-{3}-{4}-{5}", site, plant, entityTypeName, entityId, reportId, reportTypeName));
            var path = String.Empty;
            Agent agent = null;
            try {
                agent = new Agent();
                path = agent.GenerateReport(site, plant, entityTypeName, entityId, reportId, reportTypeName);
                agent.ReleaseAgent();
            } catch (Exception ex) {
                Trace.WriteLine(ex.ToString());
            } finally {
                if (agent != null) {
                    agent.ReleaseAgent();
                }
            }
            // path stays empty when the agent call throws, so an empty line marks failure.
            Console.Out.WriteLine(path);
            return;
        }

        private static string GetDocumentList(string site, string plant, string itemType, string sp_id)
        {
            Trace.WriteLine(string.Format("{0}-{1}-{2}-{3}", site, plant, itemType, sp_id));
            var xml = String.Empty;
            Agent agent = null;
            try {
                agent = new Agent();
                xml = agent.GetDocumentList(site, plant, itemType, sp_id);
            } catch (Exception ex) {
                Trace.WriteLine(ex.ToString());
            } finally {
                if (agent != null) {
                    agent.ReleaseAgent();
                }
            }
            return xml;
        }
    }
}
