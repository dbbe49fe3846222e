/*
 * Reads a symbol or label definition file through its custom document properties and turns them
 * into this definition's type, flags and label settings. IsValid first checks that the file
 * exists, then opens its properties and places a hidden copy of the symbol to compare the stored
 * properties against the drawing objects it really holds. Get reads the file only when SPID is
 * empty; otherwise it defers to the base class. For compound symbols, the numbered internal-symbol
 * properties are turned into a tree of child definitions, using each number to find the parent.
 * Document operations such as opening, printing and sheet handling either do nothing or return
 * fixed values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.DocProperties;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using PDFResolutionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants;
using PDFColorModeConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants;
using PDFJpegCompressionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
     /// <summary>
     /// RadSymbolDefinition is the concrete implementation of AbsSymbolDefinition class to implement the required methods of Symbol type of RadGraphicObjectModel.
     /// </summary>
    public class RadSymbolDefinition : AbsSymbolDefinition
    {
        /// <summary>
        /// Property names read from the definition file. Names containing INTERNAL_SYMBOL_ITEM_TYPE
        /// or INTERNAL_SYMBOL_FILE_PATH carry a numeric suffix, one pair for each nested symbol.
        /// </summary>
        private const string ITEM_TYPE = "_Item Type";
        private const string LABELED_ITEM_TYPE = "LabeledItemType";
        private const string REPRESENTATION_CLASS = "SP_RepresentationClass";
        private const string IS_ASSEMBLY = "_IsAssembly";
        private const string INTERNAL_SYMBOL_ITEM_TYPE = "_&Item_Type";
        private const string INTERNAL_SYMBOL_FILE_PATH = "_&FilePath";
        private const string LABEL = "label";

        /// <summary>
        /// Initializes an instance of RadSymbolDefinition
        /// </summary>
        public RadSymbolDefinition()
        {
            // Every instance, including those made by Duplicate and by the tree nodes below, gets
            // a graphic persistent object from the application's factory.
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.Graphic);
        }

        /// <summary>
        /// File extension of RadSymbol
        /// </summary>
        protected override string FileExtension
        {
            get { return "sym"; }
        }

        public override IApplicationTypes ApplicationType
        {
            get { return IApplicationTypes.Draw; }
        }

        public override bool IsValid
        {
            get
            {
                try
                {
                    // The existence check runs before IsCorrupt, so a missing file gives false
                    // without opening any properties. Any exception, including those from the
                    // corruption check, is logged and also gives false.
                    if(!File.Exists(Filename))
                        return false;
                    return !IsCorrupt;
                }
                catch(Exception ex)
                {
                    Logger.Log(ex, MessageType.EXCEPTION);
                    return false;
                }

            }
        }


        /// <summary>
        /// Runs the corruption checks in order: no properties, no item type, the symbol cannot be
        /// placed, or the placed symbol has no drawing objects. A label, a compound symbol and a
        /// plain symbol then each get their own check, and the first failing check decides the
        /// result.
        /// </summary>
        private bool IsCorrupt
        {
            get
            {
                using (var customDocProps = new CustomDocProps())
                {
                    // Declared outside the try so the finally block can delete the placed symbol
                    // on every path, including early returns and exceptions.
                    Symbol2d symbol2d = null;
                    try
                    {
                        customDocProps.OpenDocument(Filename, AccessConstant.igReadOnly);
                        if (customDocProps.Count == 0) { return true; }
                        var itemType = customDocProps[ITEM_TYPE];
                        if(itemType == null) {return true;}

                        // Places a temporary copy at (0.01, 0.01) and hides it so its drawing
                        // objects can be inspected. It is removed again in the finally block.
                        symbol2d = RadSymbol.PlaceSymbol(Filename, 0.01, 0.01);
                        if (symbol2d == null) { return true; }
                        symbol2d.Visible = false;
                        if(!RadSymbol.HasDrawingObjects(symbol2d)) { return true; }

                        // The item type is compared without regard to case, so "Label" and "LABEL"
                        // both take the label check.
                        if (itemType.Value.ToString().ToLower() == LABEL.ToLower())
                        {
                            return IsCorruptLabel(customDocProps, symbol2d);
                        }
                        // A file is treated as compound only when its _IsAssembly property is "1".
                        // The representation class used by GetSymbolDefinitionType plays no part
                        // here.
                        if (IsCompoundSymbol(customDocProps))
                        {
                            return IsCorruptCompoundSymbol(customDocProps, symbol2d);
                        }
                        // A plain symbol counts as corrupt if it either declares internal-symbol
                        // properties or actually contains nested Symbol2d objects.
                        return HasInternalSymbolAttribute(customDocProps) || HasInternalSymbol(symbol2d);


                    }
                    catch(Exception ex)
                    {
                        Logger.Log(ex, MessageType.EXCEPTION);
                        return true;
                    }
                    finally
                    {
                        // CloseDocument runs even when OpenDocument itself threw.
                        customDocProps.CloseDocument();
                        if(symbol2d != null)
                        {
                            symbol2d.Delete();
                        }
                    }
                    

                }
 
            }
        }

        #region "AbsSymbolDefinition Implementation"

        /// <summary>
        /// Gets the ISymbolDefinition to complete population of the graphic symbol.
        /// </summary>
        public override void Get()
        {
            try
            {
                // An empty or null SPID means the definition is read straight from the file's
                // document properties. The catch below rethrows the same exception unchanged.
                if (string.IsNullOrEmpty(SPID))
                {
                    CustomDocProps();    
                }
                else
                {
                    base.Get();    
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Throws FileNotFoundException before opening anything. Any later failure while reading
        /// properties, including an unparsable enum value or a bad compound sequence, is logged and
        /// rethrown as SymbolNotValidException with the original message.
        /// </summary>
        private void CustomDocProps()
        {
            if(!File.Exists(Filename))
            {
                var ex = new FileNotFoundException(String.Format("File '{0}' was not found!", Filename));                
                throw ex;
            }
            using (var customDocProps = new CustomDocProps())
            {
                CustomDocProp itemType = null;
                CustomDocProp representationClassProperty = null;
                CustomDocProp labeledItemType = null;
                try
                {
                    customDocProps.OpenDocument(Filename, AccessConstant.igReadOnly);
                    itemType = customDocProps[ITEM_TYPE];
                    representationClassProperty = customDocProps[REPRESENTATION_CLASS];
                    labeledItemType = customDocProps[LABELED_ITEM_TYPE];
                    var representationClass = GetRepresentationClass(representationClassProperty);
                    // The type is worked out first, because GetApplicationItemType picks which
                    // property to read based on it.
                    SymbolDefinitionType = GetSymbolDefinitionType(itemType, representationClass);
                    SymbolDefinitionApplicationItemType = GetApplicationItemType(SymbolDefinitionType, itemType, labeledItemType);
                    // Only Label and Symbol read further properties. A definition typed
                    // CompoundSymbol through its representation class enters neither branch.
                    if (SymbolDefinitionType == SymbolDefinitionType.Label)
                    {
                        CustomDocPropsLabel(customDocProps);
                    }
                    else if (SymbolDefinitionType == SymbolDefinitionType.Symbol)
                    {
                        CustomDocPropsSymbol(customDocProps);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, MessageType.EXCEPTION);
                    throw new SymbolNotValidException(ex.Message);
                }
                finally
                {  
                    customDocProps.CloseDocument();
                }     
            }

        }


        /// <summary>
        /// Symbols and compound symbols take their application item type from _Item Type, and
        /// labels take it from LabeledItemType. Any other type, or a missing property, gives null.
        /// </summary>
        private string GetApplicationItemType(SymbolDefinitionType symbolDefinitionType, CustomDocProp itemType, CustomDocProp labeledItemType)
        {
            CustomDocProp propApplyItemType = null;
            switch (symbolDefinitionType)
            {
                case SymbolDefinitionType.Symbol:
                case SymbolDefinitionType.CompoundSymbol:
                    propApplyItemType = itemType;
                    break;
                case SymbolDefinitionType.Label:
                    propApplyItemType = labeledItemType;
                    break;
                default:
                    propApplyItemType = null;
                    break;
            }
            return propApplyItemType == null ? null : propApplyItemType.Value.ToString();
        }

        /// <summary>
        /// Parses the stored value by name, ignoring case. A missing property or a value that does
        /// not parse both give ONE_TBD.
        /// </summary>
        private static RepresentationClass GetRepresentationClass(CustomDocProp representationClassProperty)
        {
            if (representationClassProperty == null)
            {
                return RepresentationClass.ONE_TBD;
            }

            RepresentationClass representationClass;
            if (!Enum.TryParse(representationClassProperty.Value.ToString(), true, out representationClass))
            {
                return RepresentationClass.ONE_TBD;
            }

            return representationClass;
        }

        /// <summary>
        /// Checked in order: no item type gives Symbol, "label" in any case gives Label,
        /// TWO_HIERARCHICAL gives CompoundSymbol, and everything else gives Symbol.
        /// </summary>
        private SymbolDefinitionType GetSymbolDefinitionType(CustomDocProp itemType, RepresentationClass representationClass)
        {
            if (itemType == null)
            {
                return SymbolDefinitionType.Symbol;
            }
            if (itemType.Value.ToString().ToLower() == LABEL)
            {
                return SymbolDefinitionType.Label;
            }
            
            if (representationClass == RepresentationClass.TWO_HIERARCHICAL)            
            {
                return SymbolDefinitionType.CompoundSymbol;
            }

            return SymbolDefinitionType.Symbol;
            
        }


        /// <summary>
        /// A label is valid only if it names the item type it labels and its placed graphics
        /// contain smart text.
        /// </summary>
        private bool IsCorruptLabel(CustomDocProps customDocProps, Symbol2d symbol2d)
        {
            var labelItemType = customDocProps[LABELED_ITEM_TYPE];
            if(labelItemType == null) { return true;}
            if(!RadSymbol.HasSmartText(symbol2d)) { return true;}
            
            return false;
        }


        /// <summary>
        /// Each flag is true only when its stored value is something other than "1". A missing
        /// property falls back to "1", so a missing flag leaves it false.
        /// </summary>
        private void CustomDocPropsSymbol(CustomDocProps customDocProps)
        {
            // The name with a trailing space is read first. The name without the space is
            // consulted only when that first read gives false, so either spelling can set the
            // flag.
            IsMirrorable = !CustomDocPropsIntValue(customDocProps, "SP_IsMirrorable ", "1").Equals("1");
            if (!IsMirrorable)
            {
                IsMirrorable = !CustomDocPropsIntValue(customDocProps, "SP_IsMirrorable", "1").Equals("1");    
            }
            IsRotatable = !CustomDocPropsIntValue(customDocProps, "SP_IsRotatable", "1").Equals("1");           
            IsScalable = !CustomDocPropsIntValue(customDocProps, "SP_IsScalable", "1").Equals("1");
            // Compound structure is read only after the flags, and only when _IsAssembly is "1".
            if (IsCompoundSymbol(customDocProps))
            {
                CustomDocPropsCompoundSymbol(customDocProps);
            }
        }

        /// <summary>
        /// Returns false when the property is missing or has a null value. Otherwise it is true
        /// only for the exact string "1".
        /// </summary>
        private bool IsCompoundSymbol(CustomDocProps customDocProps)
        {
            var isAssemblyProperty = customDocProps[IS_ASSEMBLY];
            if(isAssemblyProperty == null || isAssemblyProperty.Value == null) {return false;}
            return isAssemblyProperty.Value.ToString() == "1";
        }

        /// <summary>
        /// Matches by substring, so any numbered internal item type property, such as one with a
        /// "_3" suffix, counts.
        /// </summary>
        private bool HasInternalSymbolAttribute(CustomDocProps customDocProps)
        {
            foreach (CustomDocProp property in customDocProps)
            {
                if(property.Name.Contains(INTERNAL_SYMBOL_ITEM_TYPE)) {return true;}
                
            }
            return false;
        }
        /// <summary>
        /// The property check runs first. Because of short-circuiting, the symbol's drawing objects
        /// are walked only when the properties themselves look sound.
        /// </summary>
        private bool IsCorruptCompoundSymbol(CustomDocProps customDocProps, Symbol2d compoundSymbol)
        {
            return IsCompoundSymbolDefinitionCorrupted(customDocProps) || IsCompoundSymbolStructureCorrupted(customDocProps, compoundSymbol);
        }

        /// <summary>
        /// Starts as corrupt, so a compound file with no internal item type property at all is
        /// corrupt. A single property with a null value also makes it corrupt and ends the loop.
        /// </summary>
        private static bool IsCompoundSymbolDefinitionCorrupted(CustomDocProps customDocProps)
        {
            var isInvalidSymbol = true;
            object value;
            foreach (CustomDocProp customDocProp in customDocProps)
            {
                if (!customDocProp.Name.Contains(INTERNAL_SYMBOL_ITEM_TYPE)) continue;
                isInvalidSymbol = false;
                value = customDocProp.Value;
                if (value == null)
                {
                    isInvalidSymbol = true;
                    break;
                }

            }
            return isInvalidSymbol;
        }

        /// <summary>
        /// Counts the internal item type properties and compares that count with the number of
        /// Symbol2d objects found at every nesting depth. For example, two direct children with one
        /// grandchild must be matched by exactly three properties.
        /// </summary>
        private bool IsCompoundSymbolStructureCorrupted(CustomDocProps customDocProps, Symbol2d compoundSymbol)
        {
            var totalInternalItemType = 0;
            foreach (CustomDocProp customDocProp in customDocProps)
            {
                if (!customDocProp.Name.Contains(INTERNAL_SYMBOL_ITEM_TYPE)) continue;
                totalInternalItemType++;

            }
            var counter = 0;
            TotalDrawingObjectsCountWithInternalsRecursively(compoundSymbol, ref counter);
            return counter != totalInternalItemType;
        }
        /// <summary>
        /// Adds the number of direct Symbol2d children to count, then recurses into each child, so
        /// nested symbols at every depth are included. An object with no drawing objects adds
        /// nothing.
        /// </summary>
        private void TotalDrawingObjectsCountWithInternalsRecursively(Symbol2d compoundSymbol, ref int count)
        {
            var drawingObjects = compoundSymbol.DrawingObjects;
            if(drawingObjects == null || drawingObjects.Count == 0) {return;}
            var symbol2ds = drawingObjects.OfType<Symbol2d>();
            if (symbol2ds != null)
            {
                count = count + symbol2ds.Count();
                foreach (var child in symbol2ds)
                {
                    TotalDrawingObjectsCountWithInternalsRecursively(child, ref count);    
                }
            }
            
            

        }




        /// <summary>
        /// Numeric-looking strings such as "1" and names such as "Line" are both accepted by
        /// Enum.Parse. A value matching neither throws ArgumentException, which CustomDocProps
        /// turns into SymbolNotValidException.
        /// </summary>
        private void CustomDocPropsLabel(CustomDocProps customDocProps)
        {
            OffsetDistance = CustomDocPropsIntValue(customDocProps, "OffsetDistance", "0");
            // Same inverted rule as the symbol flags: a stored "1" or a missing property gives
            // false, and any other value gives true.
            IsAreaBreakLabel = !CustomDocPropsIntValue(customDocProps, "IsAreaBreakLabel", "1").Equals("1");
            IsFitToText = !CustomDocPropsIntValue(customDocProps, "IsFitToText", "1").Equals("1");
            IsLeaderVisible = !CustomDocPropsIntValue(customDocProps, "IsLeaderVisible", "1").Equals("1");
            string symbolTerminatorStyle = CustomDocPropsIntValue(customDocProps, "TerminatorStyle",
                TerminatorStyle.Line.ToString());
            TerminatorStyle = (TerminatorStyle)Enum.Parse(typeof(TerminatorStyle), symbolTerminatorStyle);
            DisableFlipText = !CustomDocPropsIntValue(customDocProps, "SP_DisableFlipText", "1").Equals("1");
            string symbolBehavior = CustomDocPropsIntValue(customDocProps, "LabelBehavior", "1");
            LabelBehavior = (LabelBehavior)Enum.Parse(typeof(LabelBehavior), symbolBehavior);
            // LeaderStyle is kept as the raw string, with an empty string when the property is
            // absent.
            LeaderStyle = CustomDocPropsIntValue(customDocProps, "LeaderStyle", "");
            string symbolOffsetSource = CustomDocPropsIntValue(customDocProps, "OffsetSource", "1");
            OffsetSource = (OffsetSource)Enum.Parse(typeof(OffsetSource), symbolOffsetSource);
            string symbolPlacementType = CustomDocPropsIntValue(customDocProps, "PlacementType", "1");
            PlacementType = (PlacementType)Enum.Parse(typeof(PlacementType), symbolPlacementType);
            string symbolLabelType = CustomDocPropsIntValue(customDocProps, "LabelType", "2");
            LabelType = (LabelType)Enum.Parse(typeof(LabelType), symbolLabelType);
        }

        /// <summary>
        /// Despite the name, this returns the property's value as a string. A missing property
        /// gives defaultValue, and so does a property whose Value is null, through the caught
        /// NullReferenceException, which is also logged.
        /// </summary>
        private static string CustomDocPropsIntValue(CustomDocProps customDocProps, string name, string defaultValue)
        {
            string value;
            var customDocProp = customDocProps[name];
            if (customDocProp != null)
            {
                try
                {
                    value = customDocProp.Value.ToString();
                }
                catch (NullReferenceException ex)
                {
                    Logger.Log(ex, MessageType.EXCEPTION);
                    value = defaultValue;
                }
            }
            else
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Searches depth-first through Childs and returns the first match. A null sourceDoc always
        /// gives null. Children are compared with exact case, while the starting definition's own
        /// file name is compared ignoring case.
        /// </summary>
        internal ISymbolDefinition FindSymbolDefinition(ISymbolDefinition symbolDefinition, string sourceDoc)
        {
            if (sourceDoc == null)
            {
                return null;
            }
            if (symbolDefinition.Filename.ToUpper() == sourceDoc.ToUpper())
            {
                return symbolDefinition;
            }
            // Each child is tested directly before its own subtree is searched, so a shallower
            // match wins over a deeper one within the same branch.
            foreach (RadSymbolDefinition item in symbolDefinition.Childs)
            {
                if (item.Filename == sourceDoc)
                {
                    return item;
                }
                var recursiveResult = FindSymbolDefinition(item, sourceDoc);
                if (recursiveResult != null)
                {
                    return recursiveResult;
                }
            }
            return null;
        }

        /// <summary>
        /// The root node wraps this definition with sequence 0. Each internal item type property
        /// that has a matching file path property becomes a child node, and it is attached to its
        /// parent as soon as it is added.
        /// </summary>
        private void CustomDocPropsCompoundSymbol(CustomDocProps customDocProps)
        {
            var parent = new SymbolDefinitionTreeNode(this);
            var tree = new SymbolDefinitionTree(parent);
            foreach (CustomDocProp itemTypeProperty in customDocProps)
            {
                if (itemTypeProperty.Name.Contains(INTERNAL_SYMBOL_ITEM_TYPE))
                {
                    var filePathProperty = FetchInternalSymbolFilePath(itemTypeProperty, customDocProps);
                    if (filePathProperty != null)
                    {
                        var internalSymbolFilePath = filePathProperty.Value.ToString();
                        // Worked example: a property named INTERNAL_SYMBOL_ITEM_TYPE + "_12"
                        // leaves "_12", and removing underscores gives sequence 12. A suffix that
                        // is not numeric makes int.Parse throw.
                        var rawSequence = itemTypeProperty.Name.Replace(INTERNAL_SYMBOL_ITEM_TYPE, "");
                        var sequence = int.Parse(rawSequence.Replace("_", ""));
                        var internalSymbolDefinition =
                            new SymbolDefinitionTreeNode(itemTypeProperty.Value.ToString(), internalSymbolFilePath, sequence);
                        tree.AddToTree(internalSymbolDefinition);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the matching path property name from the same suffix. For example, "_12" becomes
        /// "_th12", so the key read is INTERNAL_SYMBOL_FILE_PATH + "_th12". This returns null when
        /// no such property exists, and the caller then skips that internal symbol.
        /// </summary>
        private CustomDocProp FetchInternalSymbolFilePath(CustomDocProp internalSymbolItemTypeProperty, CustomDocProps customDocProps)
        {
            var raw_sequence = internalSymbolItemTypeProperty.Name.Replace(INTERNAL_SYMBOL_ITEM_TYPE, "");
            var sequence = raw_sequence.Replace("_", "_th");
            return customDocProps[INTERNAL_SYMBOL_FILE_PATH + sequence];
        }

        /// <summary>
        /// Holds every node added so far in a flat list, so that a later node can find its parent
        /// by sequence number.
        /// </summary>
        private class SymbolDefinitionTree
        {
            private readonly List<SymbolDefinitionTreeNode> _symbolDefinitionTreeNodes;

            internal SymbolDefinitionTree(SymbolDefinitionTreeNode root)
            {
                _symbolDefinitionTreeNodes = new List<SymbolDefinitionTreeNode> {root};
            }

            /// <summary>
            /// The parent's sequence is the child's sequence with its last decimal digit dropped:
            /// 12 / 10 = 1 and 3 / 10 = 0, the root. The parent must have been added before the
            /// child. Otherwise FindNode returns null and the call fails with a
            /// NullReferenceException.
            /// </summary>
            internal void AddToTree(SymbolDefinitionTreeNode symbolDefinitionTreeNode)
            {
                var sequenceLength = symbolDefinitionTreeNode.Sequence/10;
                var parent = FindNode(sequenceLength);
                parent.SymbolDefinition.AddChild(symbolDefinitionTreeNode.SymbolDefinition);
                _symbolDefinitionTreeNodes.Add(symbolDefinitionTreeNode);
            }

            /// <summary>
            /// Returns the first node with that sequence, or null if there is none.
            /// </summary>
            private SymbolDefinitionTreeNode FindNode(int sequence)
            {
                var node = _symbolDefinitionTreeNodes.FirstOrDefault(n => n.Sequence == sequence);
                return node;
            }
        }

        /// <summary>
        /// Pairs a child definition with the number from its property name. The tree uses that
        /// number to place the node under its parent.
        /// </summary>
        private class SymbolDefinitionTreeNode
        {
            internal RadSymbolDefinition SymbolDefinition { get; private set; }
            internal int Sequence { get; private set; }

            /// <summary>
            /// The root always has sequence 0, which is why single-digit sequences attach directly
            /// to it.
            /// </summary>
            internal SymbolDefinitionTreeNode(RadSymbolDefinition rootSymbolDefinition)
            {
                Sequence = 0;
                SymbolDefinition = rootSymbolDefinition;
            }

            /// <summary>
            /// Asks the running application for a new symbol definition document and fills it from
            /// the stored item type and file path. It always marks the child as a plain Symbol,
            /// even when it is itself nested.
            /// </summary>
            internal SymbolDefinitionTreeNode(string itemType, string filePath, int sequence)
            {
                var rootSymbolDefinition = RadServices.GetRadApplication().NewChild(GraphicDocumentType.SymbolDefinition) as RadSymbolDefinition;
                Sequence = sequence;
                // When the new child is not a RadSymbolDefinition, SymbolDefinition stays null but
                // the sequence is still recorded.
                if (rootSymbolDefinition != null)
                {
                    rootSymbolDefinition.Create();
                    rootSymbolDefinition.SymbolDefinitionApplicationItemType = itemType;
                    rootSymbolDefinition.Filename = filePath;
                    rootSymbolDefinition.SymbolDefinitionType = SymbolDefinitionType.Symbol;
                    SymbolDefinition = rootSymbolDefinition;
                }
            }
        }

        /// <summary>
        /// Looks only at direct children of the placed symbol, not at deeper nesting.
        /// </summary>
        private bool HasInternalSymbol(Symbol2d symbol2d)
        {
            var internalSymbolCount = symbol2d.DrawingObjects.OfType<Symbol2d>().Count();
            return internalSymbolCount > 0;
        }

        #endregion

        #region "IGraphicsCore Implementation"

        /// <summary>
        /// The select set is created on first access and then reused. An exception during creation
        /// is logged and rethrown.
        /// </summary>
        public override ISelectSet SelectSet
        {
            get
            {
                try
                {
                    if (selectSet == null)
                    {
                        selectSet = new RadSelectSet(this);
                    }
                    return selectSet;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, MessageType.EXCEPTION);
                    throw;
                }

            }
        }

        public override void Open()
        {
        }

        public override void Close()
        {
        }

        /// <summary>
        /// Saving a symbol definition through this object always throws.
        /// </summary>
        public override void Save()
        {
            throw new InvalidOperationException();
   
        }
        /// <summary>
        /// Returns a fresh, empty definition. No file name, type or property values are copied from
        /// this instance.
        /// </summary>
        public override IGraphic Duplicate()
        {
            try
            {
                return new RadSymbolDefinition();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        internal override IGraphic NewChildByVisualGraphic(object visualGraphic)
        {
            // The cast to dynamic makes the GetGraphic2DType overload be chosen at run time from
            // the actual type of visualGraphic.
            Graphic2DType graphic2DType = GraphicFactory.GetGraphic2DType((dynamic)visualGraphic);
            return NewChild(graphic2DType);
        }

        public override IGraphic NewChild(Graphic2DType Graphic2DType)
        {
            try
            {
                IGraphic2D graphic2D = GraphicFactory.CreateGraphic(Graphic2DType);
                return graphic2D;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, MessageType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Location queries always return null for a symbol definition.
        /// </summary>
        public override IGraphics LocateAt(double x, double y)
        {
            return null;
        }

        public override string[] GetSheets()
        {
            //RAD2D do not have sheets concept here so just return string array with empty string.
            return new string[] { ""};
            }

        public override string[] GetWorkingSheets()
        {
            //RAD2D do not have sheets concept here so just return string array with empty string.
            return new string[] { "" };
        }

        public override string[] GetSelectedSheets()
        {
            //RAD2D do not have sheets concept here so just return string array with empty string.
            return new string[] { "" };
        }

        /// <summary>
        /// The PDF export, SaveAs, Activate and Print methods below have empty bodies, so calling
        /// them has no effect.
        /// </summary>
        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode,
            PDFJpegCompressionConstants JpegCompression)
        {

        }


        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode,
            PDFJpegCompressionConstants JpegCompression, string[] Sheets)
        {
        }

        public override void SaveAs(string Filename)
        {

        }

        public override void SaveAs(string Filename, string[] Sheets)
        {
        }

        public override void Activate()
        {
        }

        public override void Print()
        {
        }
        public override void Print(bool refresh)
        {
        }

        /// <summary>
        /// Both dialog methods return true without showing anything.
        /// </summary>
        public override bool DisplayPrintPropertiesDialog()
        {
            return true;
        }

        public override bool DisplayPrintSettingsDialog()
        {
            return true;
        }

        public override void LoadPrintParams()
        {
        }

        /// <summary>
        /// A symbol file has no sheets to delete, add or unlock, and nothing to focus; an object's
        /// top owner is the object itself.
        /// </summary>
        public override void DeleteSelectedSheets()
        {
        }

        internal override void Focus(IGraphic2D graphic, bool isZoomRequired)
        {
        }

        internal override object GetTopOwner(object anObject, bool disposeSentChild = true)
        {
            return anObject;
        }

        internal override GraphicSheet NewSheet(string sheetName)
        {
            return null;
        }

        internal override void UnLockLayerOnActiveSheet(string layerName)
        {
        }

        #endregion
    }
}
