/*
 * Holds the settable paths, names and styles that configure the application; AbsApplication
 * creates one and hands it out, and Initialize reads LogFileName from it.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using IGraphicsCore;
    using Localization;
    public class ApplicationConfiguration : IApplicationConfiguration
    {

        #region IApplicationConfiguration Members

        public string FileExtension { get; set; }

        public string WorkingPath { get; set; }

        public string TemplatePath { get; set; }

        public string HelpFileName { get; set; }

        public IGraphicStyle NonAssociatedStyle { get; set; }

        string _defaultValueForLabelProperty;
        public string DefaultValueForLabelProperty 
        { 
            get
            {
                // A null or empty value is replaced by a single space and stored, so setting ""
                // and then reading gives " ".
                if (String.IsNullOrEmpty(_defaultValueForLabelProperty))
                    _defaultValueForLabelProperty = " ";

                return _defaultValueForLabelProperty;
            }
            set
            {
                _defaultValueForLabelProperty = value;
            }
        }

        public string SheetStreamName { get; set; }

        public string SheetIndexName { get; set; }

        public string SheetsCountName { get; set; }

        public string SheetName { get; set; }

        public string LogFileName { get; set; }
        #endregion
    }
}
