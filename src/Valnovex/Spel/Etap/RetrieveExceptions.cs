/*
 * The retrieve's own exceptions. Each names its message by a number of the ETAPNET resource
 * component (2101 upwards, in the order below) and hands the values it was built with as the
 * message's arguments; those that wrap the failure that caused them keep it as inner exception.
 */
using System;
using System.Runtime.Serialization;
using Valnovex.Spel.Exceptions;

namespace Valnovex.Spel.Etap
{

    /// <summary>
    /// The export file's mapping version differs from the mapping file's version.
    /// </summary>
    [Serializable]
    public class InvalidMappingVersionException : SPELBaseException
    {
        /// <summary>
        /// Takes no values, so only base state is set and ResourceParams has nothing to pass on.
        /// </summary>
        public InvalidMappingVersionException()
            : base()
        {
        }

        /// <summary>
        /// Protected, so only derived classes and the serialization runtime, which finds this
        /// constructor by reflection, can reach it; with no fields of its own, the base restores
        /// all state and no GetObjectData override is needed.
        /// </summary>
        protected InvalidMappingVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            // ToString on the enum member gives its declared name, ETAPNET, as text; every class
            // here returns this same value.
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            // The number alone ties the class to one message text, so two classes sharing a number
            // would show the same text.
            get { return 2101; }
        }

        protected override string[] ResourceParams
        {
            // A new empty array on every read, so the message gets no arguments and no caller can
            // change an array another caller holds.
            get { return new string[0]; }
        }
    }

    /// <summary>
    /// A file the retrieve reads (mapping, units, select lists) is not found.
    /// </summary>
    [Serializable]
    public class RetrieveResourceNotFoundException : SPELBaseException
    {
        /// <summary>
        /// The private setter means only this class sets the value: the public constructor and the
        /// serialization constructor.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// The name is stored as given, with no check for null or empty, and later becomes the
        /// message's sole argument.
        /// </summary>
        public RetrieveResourceNotFoundException(string fileName)
            : base()
        {
            FileName = fileName;
        }

        protected RetrieveResourceNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the entry GetObjectData wrote under the same key; the two keys must stay
            // equal, because GetString throws SerializationException when the key is absent.
            FileName = info.GetString("FileName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its own state first, so a deserialized copy has the base fields as
            // well as FileName.
            base.GetObjectData(info, context);
            // Without this entry the serialization constructor would find no FileName to read and
            // fail.
            info.AddValue("FileName", FileName);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2102; }
        }

        protected override string[] ResourceParams
        {
            // The only value handed to the message. For a missing units file, the array holds just
            // that file's name.
            get { return new string[] { FileName }; }
        }
    }

    /// <summary>
    /// An attribute a conversion needs is not in the exported component.
    /// </summary>
    [Serializable]
    public class AttributeNotImportedException : SPELBaseException
    {
        /// <summary>
        /// Set only by the constructors, like the other value properties in these classes.
        /// </summary>
        public string AttributeName { get; private set; }

        public AttributeNotImportedException(string attributeName)
            : base()
        {
            // Stored without validation; a null name still reaches ResourceParams as a null
            // element.
            AttributeName = attributeName;
        }

        protected AttributeNotImportedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key here and the key in GetObjectData are the same literal; renaming one alone
            // breaks deserialization.
            AttributeName = info.GetString("AttributeName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Written after the base data. Lookups are by key, so the order of AddValue calls does
            // not matter.
            info.AddValue("AttributeName", AttributeName);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2103; }
        }

        protected override string[] ResourceParams
        {
            // One element, holding the attribute the conversion needed but did not find.
            get { return new string[] { AttributeName }; }
        }
    }

    /// <summary>
    /// An attribute has no unit of measure mapping.
    /// </summary>
    [Serializable]
    public class AttributeUOMMappingNotFoundException : SPELBaseException
    {
        /// <summary>
        /// Has no cause and no values; the message text alone must describe the problem.
        /// </summary>
        public AttributeUOMMappingNotFoundException()
            : base()
        {
        }

        protected AttributeUOMMappingNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2104; }
        }

        protected override string[] ResourceParams
        {
            // No arguments, like InvalidMappingVersionException, so the message cannot name the
            // attribute involved.
            get { return new string[0]; }
        }
    }

    /// <summary>
    /// No unit of measure matches the exported unit.
    /// </summary>
    [Serializable]
    public class NoUniFoundException : SPELBaseException
    {
        /// <summary>
        /// Built without a cause, unlike the wrapping classes further down.
        /// </summary>
        public NoUniFoundException()
            : base()
        {
        }

        protected NoUniFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2105; }
        }

        protected override string[] ResourceParams
        {
            // Empty, so the exported unit that found no match is not part of the message.
            get { return new string[0]; }
        }
    }

    /// <summary>
    /// An attribute's unit of measure can't be converted.
    /// </summary>
    [Serializable]
    public class ConvertUOMException : SPELBaseException
    {
        /// <summary>
        /// Filled only by the constructors; both names go to the message and play no part in the
        /// conversion itself.
        /// </summary>
        public string EtapItemType { get; private set; }

        public string EtapAttributeName { get; private set; }

        /// <summary>
        /// The cause goes to the base as the inner exception. The two names only fill the message;
        /// none of the three is checked for null.
        /// </summary>
        public ConvertUOMException(Exception inner, string etapItemType, string etapAttributeName)
            : base(inner)
        {
            EtapItemType = etapItemType;
            EtapAttributeName = etapAttributeName;
        }

        protected ConvertUOMException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each value is fetched by its own key, so the order of these reads does not have to
            // match the order of the writes.
            EtapItemType = info.GetString("EtapItemType");
            EtapAttributeName = info.GetString("EtapAttributeName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Both names are saved after the base state, each under the key the serialization
            // constructor reads.
            info.AddValue("EtapItemType", EtapItemType);
            info.AddValue("EtapAttributeName", EtapAttributeName);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2106; }
        }

        protected override string[] ResourceParams
        {
            // The order is fixed: item type first, attribute name second. For ("Cable", "Length")
            // the message receives "Cable" and then "Length".
            get { return new string[] { EtapItemType, EtapAttributeName }; }
        }
    }

    /// <summary>
    /// A unit of measure function fails.
    /// </summary>
    [Serializable]
    public class UOMFunctionException : SPELBaseException
    {
        /// <summary>
        /// The name of the function that failed; kept beside the inner exception, which holds the
        /// cause.
        /// </summary>
        public string FunctionName { get; private set; }

        /// <summary>
        /// The cause and the function name are stored separately: the base keeps the cause, this
        /// class keeps the name for the message.
        /// </summary>
        public UOMFunctionException(Exception inner, string functionName)
            : base(inner)
        {
            FunctionName = functionName;
        }

        protected UOMFunctionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Restores FileName's counterpart for this class; a missing "FunctionName" entry makes
            // GetString throw.
            FunctionName = info.GetString("FunctionName");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("FunctionName", FunctionName);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2107; }
        }

        protected override string[] ResourceParams
        {
            // One element, the function name, so the message can say which function failed even
            // though the cause is kept elsewhere.
            get { return new string[] { FunctionName }; }
        }
    }

    /// <summary>
    /// Running a unit of measure function throws.
    /// </summary>
    [Serializable]
    public class ExecutingUOMFunctionException : SPELBaseException
    {
        /// <summary>
        /// Only the cause is kept; no name or value of its own is passed on to the message.
        /// </summary>
        public ExecutingUOMFunctionException(Exception inner)
            : base(inner)
        {
        }

        protected ExecutingUOMFunctionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2108; }
        }

        protected override string[] ResourceParams
        {
            // Empty, so the message carries no detail from the failing call; that detail is only
            // in the inner exception.
            get { return new string[0]; }
        }
    }

    /// <summary>
    /// A unit of measure function name is unknown.
    /// </summary>
    [Serializable]
    public class UnknownUOMFunctionException : SPELBaseException
    {
        /// <summary>
        /// No cause and no values; the unknown function name is not kept.
        /// </summary>
        public UnknownUOMFunctionException()
            : base()
        {
        }

        protected UnknownUOMFunctionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2109; }
        }

        protected override string[] ResourceParams
        {
            get { return new string[0]; }
        }
    }

    /// <summary>
    /// The attribute a unit depends on can't be read.
    /// </summary>
    [Serializable]
    public class DependOnException : SPELBaseException
    {
        /// <summary>
        /// The attribute the unit depends on, set once by the constructors.
        /// </summary>
        public string DependOnAttribute { get; private set; }

        /// <summary>
        /// Wraps the failure that happened while reading the attribute; the attribute name only
        /// fills the message.
        /// </summary>
        public DependOnException(Exception inner, string dependOnAttribute)
            : base(inner)
        {
            DependOnAttribute = dependOnAttribute;
        }

        protected DependOnException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Same key as the one written in GetObjectData below.
            DependOnAttribute = info.GetString("DependOnAttribute");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("DependOnAttribute", DependOnAttribute);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2110; }
        }

        protected override string[] ResourceParams
        {
            // Passes the attribute's name, not its value; the value is what
            // DependOnValueNotFoundException carries.
            get { return new string[] { DependOnAttribute }; }
        }
    }

    /// <summary>
    /// The value of the attribute a unit depends on has no unit entry.
    /// </summary>
    [Serializable]
    public class DependOnValueNotFoundException : SPELBaseException
    {
        public string DependOnValue { get; private set; }

        /// <summary>
        /// Takes a value rather than a cause: reading the attribute worked, but its value had no
        /// entry.
        /// </summary>
        public DependOnValueNotFoundException(string dependOnValue)
            : base()
        {
            DependOnValue = dependOnValue;
        }

        protected DependOnValueNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Restores the value saved under "DependOnValue"; a null saved value comes back as
            // null.
            DependOnValue = info.GetString("DependOnValue");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("DependOnValue", DependOnValue);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2111; }
        }

        protected override string[] ResourceParams
        {
            // One element, the value that had no unit entry.
            get { return new string[] { DependOnValue }; }
        }
    }

    /// <summary>
    /// An exported component type has no item type mapping.
    /// </summary>
    [Serializable]
    public class ItemTypeMappingNotFoundException : SPELBaseException
    {
        /// <summary>
        /// The exported type that had no mapping, set once at construction.
        /// </summary>
        public string EtapItemType { get; private set; }

        public ItemTypeMappingNotFoundException(string etapItemType)
            : base()
        {
            // Stored as given; no check is made against any mapping here.
            EtapItemType = etapItemType;
        }

        protected ItemTypeMappingNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            EtapItemType = info.GetString("EtapItemType");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("EtapItemType", EtapItemType);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2112; }
        }

        protected override string[] ResourceParams
        {
            get { return new string[] { EtapItemType }; }
        }
    }

    /// <summary>
    /// An existing item maps to another item type; it is deleted and created again.
    /// </summary>
    [Serializable]
    public class ItemTypeChangedException : SPELBaseException
    {
        /// <summary>
        /// The identifier of the item whose type changed, kept for the message together with both
        /// type names.
        /// </summary>
        public string EtapID { get; private set; }

        public string OldItemType { get; private set; }

        public string NewItemType { get; private set; }

        /// <summary>
        /// The three strings are stored as given, and ResourceParams hands them on in this same
        /// order.
        /// </summary>
        public ItemTypeChangedException(string etapID, string oldItemType, string newItemType)
            : base()
        {
            EtapID = etapID;
            OldItemType = oldItemType;
            NewItemType = newItemType;
        }

        protected ItemTypeChangedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Each of the three values is read under the key GetObjectData writes it with; all
            // three must be present.
            EtapID = info.GetString("EtapID");
            OldItemType = info.GetString("OldItemType");
            NewItemType = info.GetString("NewItemType");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Writes the three values after the base state, one key each.
            info.AddValue("EtapID", EtapID);
            info.AddValue("OldItemType", OldItemType);
            info.AddValue("NewItemType", NewItemType);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2113; }
        }

        protected override string[] ResourceParams
        {
            // Order: ID, old type, new type. For ("E12", "Load", "Motor") the message receives
            // "E12", then "Load", then "Motor".
            get { return new string[] { EtapID, OldItemType, NewItemType }; }
        }
    }

    /// <summary>
    /// An item type has no attribute mapping.
    /// </summary>
    [Serializable]
    public class ItemTypeAttributesMappingNotFoundException : SPELBaseException
    {
        /// <summary>
        /// Set with ItemType by the constructors; the pair identifies the mapping that was not
        /// found.
        /// </summary>
        public string EtapItemType { get; private set; }

        public string ItemType { get; private set; }

        /// <summary>
        /// Both strings are stored unchecked, in the order they are given.
        /// </summary>
        public ItemTypeAttributesMappingNotFoundException(string etapItemType, string itemType)
            : base()
        {
            EtapItemType = etapItemType;
            ItemType = itemType;
        }

        protected ItemTypeAttributesMappingNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Both names are restored by key; if either entry is missing, GetString throws.
            EtapItemType = info.GetString("EtapItemType");
            ItemType = info.GetString("ItemType");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("EtapItemType", EtapItemType);
            info.AddValue("ItemType", ItemType);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2114; }
        }

        protected override string[] ResourceParams
        {
            // The exported type comes first, then the item type, matching the constructor's order.
            get { return new string[] { EtapItemType, ItemType }; }
        }
    }

    /// <summary>
    /// An item type has no unit of measure mapping.
    /// </summary>
    [Serializable]
    public class ItemTypeUOMMappingNotFoundException : SPELBaseException
    {
        public string EtapItemType { get; private set; }

        public string ItemType { get; private set; }

        /// <summary>
        /// Same shape as the attribute-mapping exception above; only the message number differs.
        /// </summary>
        public ItemTypeUOMMappingNotFoundException(string etapItemType, string itemType)
            : base()
        {
            EtapItemType = etapItemType;
            ItemType = itemType;
        }

        protected ItemTypeUOMMappingNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back the pair written by GetObjectData, under matching keys.
            EtapItemType = info.GetString("EtapItemType");
            ItemType = info.GetString("ItemType");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("EtapItemType", EtapItemType);
            info.AddValue("ItemType", ItemType);
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2115; }
        }

        protected override string[] ResourceParams
        {
            // Two elements in constructor order. For ("Cable", "Wire") the message receives
            // "Cable" first, then "Wire".
            get { return new string[] { EtapItemType, ItemType }; }
        }
    }

    /// <summary>
    /// A select list value can't be converted.
    /// </summary>
    [Serializable]
    public class ConvertSelectListException : SPELBaseException
    {
        /// <summary>
        /// Only the cause is kept; the select list value that failed to convert is not stored.
        /// </summary>
        public ConvertSelectListException(Exception inner)
            : base(inner)
        {
        }

        protected ConvertSelectListException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string ResourceName
        {
            get { return SpelUtilities.ResourcesCompNames.ETAPNET.ToString(); }
        }

        protected override int ResourceNumber
        {
            get { return 2116; }
        }

        protected override string[] ResourceParams
        {
            // Empty, so any detail about the value is available only through the inner exception.
            get { return new string[0]; }
        }
    }
}
