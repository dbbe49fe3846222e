/*
 * Maps two tables in the graphic schema to LINQ to SQL entities and exposes them through a typed
 * DataContext. Queries on GraphicRepresentations or GraphicContainers are built against these
 * attribute mappings and run when enumerated. Each row is materialized into a plain object through
 * the fields that the column attributes name as storage. Every column is a string apart from the
 * container image, so counts and timestamps arrive as text and any conversion is left to the
 * caller.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    [Database(Name="sampleuser_SPGraphics")]
    public class SPGraphicsDataContext : DataContext
    {
        /// <summary>
        /// Built once from the table and column attributes and shared by every context created with
        /// the one-argument constructors, so the mapping metadata is not rebuilt per instance.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        public SPGraphicsDataContext(string connection) : 
                base(connection, mappingSource) { }

        public SPGraphicsDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) { }

        /// <summary>
        /// The parameter hides the static field, so these two overloads use the mapping source
        /// passed in rather than the shared attribute mapping.
        /// </summary>
        public SPGraphicsDataContext(string connection, MappingSource mappingSource) :
                base(connection, mappingSource) { }

        public SPGraphicsDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) :
                base(connection, mappingSource) { }

        /// <summary>
        /// GetTable returns the context's table for the entity; a LINQ query over it runs as SQL
        /// only when enumerated.
        /// </summary>
        public System.Data.Linq.Table<GraphicRepresentation> GraphicRepresentations
        {
            get
            {
                return this.GetTable<GraphicRepresentation>();
            }
        }
        public System.Data.Linq.Table<GraphicContainer> GraphicContainers
        {
            get
            {
                return this.GetTable<GraphicContainer>();
            }
        }
    }

    /// <summary>
    /// No column here sets IsPrimaryKey, so LINQ to SQL can query these rows but rejects inserts,
    /// updates and deletes submitted for them. Serializable marks the private fields for binary
    /// serialization.
    /// </summary>
    [Serializable]
    [Table(Name="graphic.GraphicRepresentation")]
    public class GraphicRepresentation
    {
        public GraphicRepresentation()
        {
        }

        /// <summary>
        /// Each field is the Storage target of its column attribute, so loaded rows are written
        /// straight into the field without calling the property setter.
        /// </summary>
        private string _SPID;

        private string _DocumentID;

        private string _PlantItemID;

        private string _ParentID;

        private string _Name;

        private string _GraphicType;

        private string _SheetID;

        private string _DirtyCount;

        private string _LastModified;

        private string _PlantItemType;

        private string _SymbolDefinitionFileName;

        /// <summary>
        /// Setters assign only when the value differs and raise no change notification, so the
        /// comparison only skips redundant writes. Columns with CanBeNull=false map NOT NULL
        /// columns and must hold a value in every row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPID", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
        public string SPID
        {
            get
            {
                return this._SPID;
            }
            set
            {
                if ((this._SPID != value))
                {
                    this._SPID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentID", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
        public string DocumentID
        {
            get
            {
                return this._DocumentID;
            }
            set
            {
                if ((this._DocumentID != value))
                {
                    this._DocumentID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlantItemID", DbType="NVarChar(40)")]
        public string PlantItemID
        {
            get
            {
                return this._PlantItemID;
            }
            set
            {
                if ((this._PlantItemID != value))
                {
                    this._PlantItemID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentID", DbType="NVarChar(40)")]
        public string ParentID
        {
            get
            {
                return this._ParentID;
            }
            set
            {
                if ((this._ParentID != value))
                {
                    this._ParentID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this._Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GraphicType", DbType="NVarChar(32)")]
        public string GraphicType
        {
            get
            {
                return this._GraphicType;
            }
            set
            {
                if ((this._GraphicType != value))
                {
                    this._GraphicType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SheetID", DbType="NVarChar(40)")]
        public string SheetID
        {
            get
            {
                return this._SheetID;
            }
            set
            {
                if ((this._SheetID != value))
                {
                    this._SheetID = value;
                }
            }
        }

        /// <summary>
        /// Stored as NVarChar(32), so the count is text and comparisons on it in queries are string
        /// comparisons, where '10' sorts before '9'.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DirtyCount", DbType="NVarChar(32)")]
        public string DirtyCount
        {
            get
            {
                return this._DirtyCount;
            }
            set
            {
                if ((this._DirtyCount != value))
                {
                    this._DirtyCount = value;
                }
            }
        }

        /// <summary>
        /// Also text, up to 50 characters; ordering by it in a query sorts by the string, not by
        /// time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="NVarChar(50)")]
        public string LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if ((this._LastModified != value))
                {
                    this._LastModified = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlantItemType", DbType="NVarChar(32)")]
        public string PlantItemType
        {
            get
            {
                return this._PlantItemType;
            }
            set
            {
                if ((this._PlantItemType != value))
                {
                    this._PlantItemType = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) leaves the file name unbounded, unlike the fixed lengths of the identifier
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SymbolDefinitionFileName", DbType="NVarChar(MAX)")]
        public string SymbolDefinitionFileName
        {
            get
            {
                return this._SymbolDefinitionFileName;
            }
            set
            {
                if ((this._SymbolDefinitionFileName != value))
                {
                    this._SymbolDefinitionFileName = value;
                }
            }
        }
    }

    /// <summary>
    /// Same query-only mapping as GraphicRepresentation, since no primary key is declared; here
    /// Name may be null, while TemplateName and ImageFile are required.
    /// </summary>
    [Serializable]
    [Table(Name="graphic.GraphicContainer")]
    public class GraphicContainer
    {
        public GraphicContainer()
        {
        }

        private string _SPID;

        private string _Name;

        private string _DocumentID;

        private string _TemplateName;

        private System.Data.Linq.Binary _ImageFile;

        private string _ItemType;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SPID", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
        public string SPID
        {
        get
        {
            return this._SPID;
        }
        set
        {
            if ((this._SPID != value))
            {
                this._SPID = value;
            }
        }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(32)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this._Name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentID", DbType="NVarChar(40)")]
        public string DocumentID
        {
            get
            {
                return this._DocumentID;
            }
            set
            {
                if ((this._DocumentID != value))
                {
                    this._DocumentID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TemplateName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
        public string TemplateName
        {
            get
            {
                return this._TemplateName;
            }
            set
            {
                if ((this._TemplateName != value))
                {
                    this._TemplateName = value;
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps the image out of the optimistic concurrency check that LINQ to
        /// SQL adds to update conditions; SQL Server cannot compare Image values with equality.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageFile", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public System.Data.Linq.Binary ImageFile
        {
            get
            {
                return this._ImageFile;
            }
            set
            {
                if ((this._ImageFile != value))
                {
                    this._ImageFile = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemType", DbType="NVarChar(32)")]
        public string ItemType
        {
            get
            {
                return this._ItemType;
            }
            set
            {
                if ((this._ItemType != value))
                {
                    this._ItemType = value;
                }
            }
        }
    }
}
