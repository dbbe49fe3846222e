using System;
using System.IO;
using OpenMcdf;
using Valnovex.RAD2D.Components.DocProperties;
using Xunit;

namespace Spel.Tests
{
    public class Part077_DocPropertiesTests
    {
        /// <summary>An empty structured-storage file, as a new symbol or drawing file is.</summary>
        internal static string NewStorageFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "part077_" + Guid.NewGuid().ToString("N") + ".sym");
            RootStorage.Create(file, OpenMcdf.Version.V3, StorageModeFlags.None).Dispose();
            return file;
        }

        /// <summary>Custom properties added to a file are there with their types and values after it
        /// is closed and opened again, those removed by name or by zero-based index are gone, and a
        /// read-only document refuses changes.</summary>
        [Fact]
        public void CustomPropertiesAreKeptInTheFileAndRemoved()
        {
            SpelHost.ComRuntime.Register();
            string file = NewStorageFile();
            try
            {
                var props = new CustomDocProps();
                props.OpenDocument(file, AccessConstant.igReadWrite);
                props.Add("_Description", "Gate valve");
                props.Add("_RotateStep", 45.0);
                props.Add("_Output", 2);
                props.Add("_CanMirror", false);
                props.Add("Installed", new DateTime(2026, 12, 18, 10, 30, 0));
                props.CloseDocument();

                props.OpenDocument(file, AccessConstant.igReadWrite);
                Assert.Equal(5, props.Count);
                Assert.Equal("Gate valve", props["_description"].Value);
                Assert.Equal(PropertyTypeConstants.igPropertyTypeDouble, props["_RotateStep"].Type);
                Assert.Equal(45.0, props[1].Value);
                Assert.Equal(2, props["_Output"].Value);
                Assert.Equal(false, props["_CanMirror"].Value);
                Assert.Equal(new DateTime(2026, 12, 18, 10, 30, 0), props["Installed"].Value);
                props.Remove("_Output");
                props.Remove(3);
                props.CloseDocument();

                props.OpenDocument(file, AccessConstant.igReadOnly);
                var names = new System.Collections.Generic.List<string>();
                foreach (CustomDocProp prop in props)
                    names.Add(prop.Name);
                Assert.Equal(new[] { "_Description", "_RotateStep", "_CanMirror" }, names);
                Assert.Null(props.Add("Rating", 3));
                Assert.Null(props["Rating"]);
                props.CloseDocument();
                props.Dispose();
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The summary information written for a document is read back from its file.</summary>
        [Fact]
        public void SummaryInformationIsWrittenToTheDocumentsFile()
        {
            SpelHost.ComRuntime.Register();
            string file = NewStorageFile();
            try
            {
                Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
                document.FullName = file;
                var writer = new SummaryInfoProps();
                writer.Parent = document;
                writer.Title = "Cooling water";
                writer.Author = "Process";
                writer.Keywords = "CW";

                var reader = new SummaryInfoProps();
                reader.Parent = document;
                Assert.Equal("Cooling water", reader.Title);
                Assert.Equal("Process", reader.Author);
                Assert.Equal("CW", reader.Keywords);
                Assert.Equal("", reader.Subject);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
