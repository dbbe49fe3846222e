/*
 * Collects out-of-date drawing results in memory: OutOfDateOutput keeps one Document per document
 * id, and each Document holds a list of Category entries, one per reason the drawing is stale,
 * with the plant item, symbol and graphic involved. Callers first obtain a Document through
 * AddDocument, which creates it with an empty category list or returns the one already stored, and
 * then record reasons on it with AddCategory. The lock in OutOfDateOutput guards only that
 * lookup-and-insert on the dictionary; the category lists themselves are changed without it.
 * FileInformation separately pairs a file's existence flag with its last write time.
 */
namespace Valnovex.Spel.OutOfDateUtility
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Win32;
    using Valnovex.Spel.OutOfDateUtility.Common;

    /// <summary>
    /// This class acts as container for Document
    /// </summary>
    [Serializable]
    public class Document
    {
        /// <summary>
        /// This is for Document Id
        /// </summary>
        private string _documentID;

        /// <summary>
        /// This is for DocumentName
        /// </summary>
        private string _documentName;

        /// <summary>
        /// This is for list of Category 
        /// </summary>
        private List<Category> _categories;

        /// <summary>
        /// Gets or Sets DocumentID
        /// </summary>
        public string DocumentID
        {
            get { return _documentID; }
            set { _documentID = value; }
        }

        /// <summary>
        /// Gets or Sets DocumentName
        /// </summary>
        public string DocumentName
        {
            get { return _documentName; }
            set { _documentName = value; }
        }

        /// <summary>
        /// Gets or Sets Categories
        /// </summary>
        public List<Category> Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        /// <summary>
        /// Method is to  add Category
        /// </summary>
        /// <param name="categoryType"> Category type</param>
        /// <param name="enableDuplicates">if is true the category is added even when
        /// a category of this type already exists</param>
        /// <param name="plantItemID">plant item id</param>
        /// <param name="plantItemTag">plant item tag name</param>
        /// <param name="symbolName">symbol name</param>
        /// <param name="graphicID">symbol oid</param>
        public void AddCategory(CategoryType categoryType, bool enableDuplicates, string plantItemID = "", string plantItemTag = "", string symbolName = "", string graphicID = "")
        {
            // Requires Categories to be non-null; a Document made by OutOfDateOutput.AddDocument
            // always starts with an empty list, but one built directly leaves the field null and
            // this method then throws.
            Category c;
            // All returns true on an empty list, so the first category of any type is always
            // added; after that, a type already present is skipped unless enableDuplicates is set.
            // For example, with one ModificationOfSymbols entry in the list, a second call with
            // false adds nothing, while a call with true adds another entry, so several symbols
            // can each be recorded under the same type.
            if (this._categories.All(o => o.Type != categoryType) || enableDuplicates)
            {
                // Arguments not passed fall back to their empty-string defaults, so the caller
                // alone decides which of the item, symbol and graphic fields are filled.
                c = new Category
                {
                    Type = categoryType,
                    PlantItemID = plantItemID,
                    PlantItemTag = plantItemTag,
                    SymbolName = symbolName,
                    GraphicID = graphicID
                };
                this._categories.Add(c);
            }
        }
    }

    /// <summary>
    /// This class act as aContainer for category
    /// </summary>
    [Serializable]
    public class Category
    {
        /// <summary>
        /// This is for Category type
        /// </summary>
        private CategoryType _type;

        /// <summary>
        /// This is for Plant item tag
        /// </summary>
        private string _plantItemTag;

        /// <summary>
        /// This is for PlantitemId
        /// </summary>
        private string _plantItemID;

        /// <summary>
        /// This is for SymbolNAme
        /// </summary>
        private string _symbolName;

        /// <summary>
        /// This is for Graphicid of Symbol
        /// </summary>
        private string _graphicID;

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        public CategoryType Type
        {
            // Whether another entry with the same Type may join a Document's list is decided in
            // Document.AddCategory, not here.
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or Sets PlantItemTag
        /// </summary>
        public string PlantItemTag
        {
            get { return _plantItemTag; }
            set { _plantItemTag = value; }
        }

        /// <summary>
        /// Gets or Sets PlantItemID
        /// </summary>
        public string PlantItemID
        {
            get { return _plantItemID; }
            set { _plantItemID = value; }
        }

        /// <summary>
        /// Gets or Sets SymbolName
        /// </summary>
        public string SymbolName
        {
            get { return _symbolName; }
            set { _symbolName = value; }
        }

        /// <summary>
        /// Gets or Sets GraphicID
        /// </summary>
        public string GraphicID
        {
            get { return _graphicID; }
            set { _graphicID = value; }
        }
    }

    /// <summary>
    /// This class acts as aContainer for OutofAteOutput
    /// </summary>
    [Serializable]
    public class OutOfDateOutput
    {
        /// <summary>
        /// Instance-level lock object, so two OutOfDateOutput objects never block each other; only
        /// AddDocument takes it.
        /// </summary>
        object locker = new object();

        /// <summary>
        /// This is for Documents
        /// </summary>
        private readonly Dictionary<string, Document> _documents;

        /// <summary>
        /// Initializes a new instance of the OutOfDateOutput class all the default constructor
        /// </summary>
        public OutOfDateOutput()
        {
            this._documents = new Dictionary<string, Document>();
        }

        /// <summary>
        /// Gets Documents
        /// </summary>
        public Dictionary<string, Document> Documents
        {
            // Returns the stored dictionary itself rather than a copy, so reads or changes made
            // through it do not take the lock that AddDocument uses.
            get { return this._documents; }
        }

        /// <summary>
        /// Adds the document to the document list
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <param name="documentName">document name</param>
        /// <param name="document">output document </param>
        public void AddDocument(string documentId, string documentName, out Document document)
        {
            // in case document already exists, the existing one is returned
            lock (locker)
            {
                // Doing the ContainsKey check and the Add under one lock keeps two threads with
                // the same id from both passing the check, which would make the second Add throw
                // on the duplicate key. A null documentId makes the dictionary throw
                // ArgumentNullException.
                if (this._documents.ContainsKey(documentId))
                {
                    // When the id is already stored, the existing Document comes back unchanged
                    // and documentName is ignored, so the first name given for an id is the one
                    // kept.
                    document = this._documents[documentId];
                }
                else
                {
                    // Categories is created here so AddCategory can be called on the returned
                    // document right away.
                    document = new Document { DocumentID = documentId, DocumentName = documentName, Categories = new List<Category>() };
                    this._documents.Add(documentId, document);
                }
            }
        }
    }
}

namespace Valnovex.Spel.OutOfDateUtility.Common
{
    using System;

    /// <summary>
    /// This class acts an a container for FileInformation
    /// </summary>
    [Serializable]
    public struct FileInformation
    {
        /// <summary>
        /// this is for File exisits or not
        /// </summary>
        public bool IsFileExists;

        /// <summary>
        /// This is for LastWriteTime
        /// </summary>
        public DateTime LastWriteTime;
    }
}
