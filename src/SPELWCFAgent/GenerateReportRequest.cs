/*
 * Represents one queued report job that holds the six plant-item parameters, a fresh GUID id, and
 * a response pre-set to Executing. When Execute runs, it launches SpelServiceHelper.exe with the
 * parameters joined by semicolons into one quoted argument. The helper's whole standard output
 * becomes the result. It is stored as a document list for DocumentList reports and as a path
 * otherwise, and the response is then marked Succeded. Pollers use the ID as the key to find this
 * response later.
 */
using System;
using System.Diagnostics;
using System.Text;
using SpelServicesInf;


namespace SPELWCFAgent
{
    public class GenerateReportRequest : IServiceRequest
    {
        string id;
        IServiceResponse response;

        public GenerateReportRequest(string Site, string Plant,
    string EntityTypeName, string EntityId,
    string ReportId, string ReportTypeName
            )
        {
            this.Site = Site;
            this.Plant = Plant;
            this.EntityTypeName = EntityTypeName;
            this.EntityId = EntityId;
            this.ReportId = ReportId;
            this.ReportTypeName = ReportTypeName;
            // A new GUID is made for each request, so two requests with identical parameters still
            // get distinct ids.
            this.ID = System.Guid.NewGuid().ToString();
            this.response = new GenerateReportResponse();
            // Starting at Executing means IsReportReady answers false until Execute has finished.
            this.response.Status = CommandStatus.Executing;

        }
        public String Site { get; set; }
        public string Plant { get; set; }
        public string EntityTypeName { get; set; }
        public string EntityId { get; set; }
        public string ReportId { get; set; }
        public string ReportTypeName { get; set; }
        public string ID { get { return id; } set { id = value; } }

        public string Execute()
        {
            Trace.WriteLine("GenerateReportRequest:Execute");
            string ret = "";

            Trace.WriteLine("Running SpelServiceHelper");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            // The fields are joined in a fixed order, for example "S1;P1;Pump;42;7;List", and the
            // whole string is wrapped as a single command-line argument.
            process.StartInfo.Arguments = QuoteArgument(string.Format("{0};{1};{2};{3};{4};{5}", this.Site, this.Plant, this.EntityTypeName, this.EntityId, this.ReportId, this.ReportTypeName
                ));
            process.StartInfo.FileName = "SpelServiceHelper.exe";
            process.Start();
            // All output is read before WaitForExit, so the helper cannot stall on a full output
            // pipe while this thread waits for it to exit.
            ret = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Dispose();

            // The comparison is case-sensitive: only exactly "DocumentList" sends the output to
            // DocumentListXml, and any other type sends it to URI.
            if (ReportTypeName != "DocumentList")
            {
                Response.URI = ret;
            }
            else
            {
                Response.DocumentListXml = ret;

            }

            // The status is set only after the result is stored, so a poller that sees Succeded
            // can already read the result.
            Response.Status = CommandStatus.Succeded;

            Trace.WriteLine("Result:" + ret);
            return ret;
        }

        /// <summary>
        /// Wraps a string as one Windows command-line argument. Backslashes stay literal unless
        /// they precede a quote or the closing quote, where they are doubled, and a quote gets one
        /// more escaping backslash. For example, a\"b becomes "a\\\"b", and C:\dir\ becomes
        /// "C:\dir\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder builder = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    builder.Append('\\', backslashes);
                }
                backslashes = 0;
                builder.Append(c);
            }
            // Trailing backslashes are doubled so the closing quote is not read as escaped.
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        public CommandStatus Status
        {
            get;
            set;

        }

        public IServiceResponse Response { get { return response; } }


        public override string ToString()
        {
            return string.Format("Site:{0}\r\nPlant:{1}\r\nEntityTypeName:{2}\r\nEntityId:{3}\r\nReportId:{4}\r\nReportTypeName:{5}", this.Site, this.Plant, this.EntityTypeName, this.EntityId, this.ReportId, this.ReportTypeName
                    );
        }

    }
}
