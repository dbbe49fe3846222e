/*
 * Defines the validation exceptions raised when a parallel equipment or a parallel join breaks a
 * rule. Two abstract bases derive from ValidateException and split them into an equipment group
 * and a join group. Both bases return "SPELExceptions" as ResourceName. Each concrete class fixes
 * its own ResourceNumber and builds ResourceParams from the values it was given. Classes with
 * extra state write it in GetObjectData and read it back in the protected serialization
 * constructor under the same key strings.
 */
using System;
using System.Text;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.BO.ParallelEquipments
{
    #region Create a new equipment

    /// <summary>
    /// Base for every exception raised when a parallel equipment is created. Catching it catches
    /// all of them, apart from the join exceptions further down.
    /// </summary>
    [Serializable]
    public abstract class ParallelEquipmentValidationException : ValidateException
    {
        public ParallelEquipmentValidationException()
        {

        }

        public ParallelEquipmentValidationException(Exception inner)
            : base(inner)
        {

        }

        protected ParallelEquipmentValidationException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
           
        }

        /// <summary>
        /// Shared by every subclass. Each subclass differs only in ResourceNumber and
        /// ResourceParams.
        /// </summary>
        protected override string ResourceName
        {
            get { return "SPELExceptions"; }
        }
    }

    /// <summary>
    /// Raised for a pair of item types that may not be combined. Both type names are kept as
    /// properties.
    /// </summary>
    [Serializable]
    public class ItemTypesCombinationNotAllowedException : ParallelEquipmentValidationException
    {
        public string ItemTypeName1 { get; private set; }
        public string ItemTypeName2 { get; private set; }

        public ItemTypesCombinationNotAllowedException(string itemTypeName1, string itemTypeName2)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
        }

        public ItemTypesCombinationNotAllowedException(string itemTypeName1, string itemTypeName2, Exception inner)
            : base(inner)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
        }

        /// <summary>
        /// Reads the same keys that GetObjectData writes below. Renaming a key in one place and not
        /// the other loses the value on deserialization.
        /// </summary>
        protected ItemTypesCombinationNotAllowedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.ItemTypeName1 = info.GetString("ItemTypeName1");
            this.ItemTypeName2 = info.GetString("ItemTypeName2");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base data is written first, then the two type names are added under their
            // property names.
            base.GetObjectData(info, context);
            info.AddValue("ItemTypeName1", this.ItemTypeName1);
            info.AddValue("ItemTypeName2", this.ItemTypeName2);
        }
        protected override int ResourceNumber
        {
            get { return 1250; }
        }

        /// <summary>
        /// Returns null, so the two type names kept on this exception are not passed as message
        /// values.
        /// </summary>
        protected override string[] ResourceParams
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Raised for a single item type that may not take part. The type name is kept as a property
    /// and also supplied as the only message value.
    /// </summary>
    [Serializable]
    public class ItemTypeNotAllowedException : ParallelEquipmentValidationException
    {
        public string ItemTypeName { get; private set; }

        public ItemTypeNotAllowedException(string itemTypeName)
        {
            this.ItemTypeName = itemTypeName;
        }

        public ItemTypeNotAllowedException(string itemTypeName, Exception inner)
            : base(inner)
        {
            this.ItemTypeName = itemTypeName;
        }

        protected ItemTypeNotAllowedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.ItemTypeName = info.GetString("ItemTypeName");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTypeName", this.ItemTypeName);
        }
        protected override int ResourceNumber
        {
            get { return 1251; }
        }

        protected override string[] ResourceParams
        {
            get { return new string[] { this.ItemTypeName }; }
        }
    }

    /// <summary>
    /// Raised for a specific item rather than a type. It keeps the whole ISPELItem, and the message
    /// value is read from it later.
    /// </summary>
    [Serializable]
    public class ItemNotAllowedException : ParallelEquipmentValidationException
    {
        public ISPELItem Item { get; private set; }
        /// <summary>
        /// The item's tag as serialized, read in place of the item that deserialization cannot
        /// restore.
        /// </summary>
        private string m_sItemTag;

        public ItemNotAllowedException(ISPELItem item)
        {
            this.Item = item;
        }

        public ItemNotAllowedException(ISPELItem item, Exception inner)
            : base(inner)
        {
            this.Item = item;
        }

        protected ItemNotAllowedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            m_sItemTag = info.GetString("ItemTag");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTag", this.ResourceParams[0]);
        }

        protected override int ResourceNumber
        {
            get { return 1252; }
        }

        protected override string[] ResourceParams
        {
            // Read lazily from the item each time the property is used; the item must have an
            // ItemTag attribute, otherwise this getter throws. A deserialized exception has no
            // item and gives the tag it was serialized with.
            get { return new string[] { ReferenceEquals(this.Item, null) ? m_sItemTag : this.Item.Attributes["ItemTag"].ValueAsString }; }
        }
    }

    /// <summary>
    /// Raised when an item has more connections than allowed. It carries the item's name as its
    /// only message value.
    /// </summary>
    [Serializable]
    public class NumberOfConnectionsExceededException : ParallelEquipmentValidationException
    {
        public string ItemName { get; private set; }

        public NumberOfConnectionsExceededException(string itemName)
        {
            this.ItemName = itemName;
        }

        public NumberOfConnectionsExceededException(string itemName, Exception inner)
            : base(inner)
        {
            this.ItemName = itemName;
        }

        /// <summary>
        /// Takes the name as an argument instead of reading it from the serialization info. The
        /// constructor below reads the "ItemName" entry instead.
        /// </summary>
        protected NumberOfConnectionsExceededException(string itemName, System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.ItemName = itemName;
        }

        protected NumberOfConnectionsExceededException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Matches the "ItemName" key written by GetObjectData.
            this.ItemName = info.GetString("ItemName");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemName", this.ItemName);
        }
        protected override int ResourceNumber
        {
            get { return 1261; }
        }

        protected override string[] ResourceParams
        {
            get { return new string[] { this.ItemName }; }
        }
    }

    /// <summary>
    /// Raised for a direction that is not allowed between two item types. Both type names and the
    /// direction are stored as properties.
    /// </summary>
    [Serializable]
    public class DirectionNotAllowedException : ParallelEquipmentValidationException
    {
        public string ItemTypeName1 { get; private set; }
        public string ItemTypeName2 { get; private set; }
        public ElectricalFlowDirection Direction { get; private set; }

        public DirectionNotAllowedException(string itemTypeName1, string itemTypeName2, ElectricalFlowDirection direction)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
            this.Direction = direction;
        }

        public DirectionNotAllowedException(string itemTypeName1, string itemTypeName2, ElectricalFlowDirection direction, Exception inner)
            : base(inner)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
            this.Direction = direction;
        }

        protected DirectionNotAllowedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.ItemTypeName1 = info.GetString("ItemTypeName1");
            this.ItemTypeName2 = info.GetString("ItemTypeName2");
            this.Direction = (ElectricalFlowDirection)info.GetValue("Direction", typeof(ElectricalFlowDirection));
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTypeName1", this.ItemTypeName1);
            info.AddValue("ItemTypeName2", this.ItemTypeName2);
            info.AddValue("Direction", this.Direction, typeof(ElectricalFlowDirection));
        }

        protected override int ResourceNumber
        {
            get { return 1253; }
        }

        protected override string[] ResourceParams
        {
            // Only the direction goes into the message, as its enum name from ToString. The two
            // type names are kept as properties only.
            get { return new string[]{this.Direction.ToString()}; }
        }
    }

    /// <summary>
    /// Raised when the item with the given SP_ID already has as many connections as allowed. No
    /// message values are passed.
    /// </summary>
    [Serializable]
    public class ItemAlreadyConnectedToMaxItemsException : ParallelEquipmentValidationException
    {
        public string SP_ID { get; private set; }

        public ItemAlreadyConnectedToMaxItemsException(string SP_ID)
        {
            this.SP_ID = SP_ID;
        }

        public ItemAlreadyConnectedToMaxItemsException(string SP_ID, Exception inner)
            : base(inner)
        {
            this.SP_ID = SP_ID;
        }

        protected ItemAlreadyConnectedToMaxItemsException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.SP_ID = info.GetString("SP_ID");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SP_ID", this.SP_ID);
        }

        protected override int ResourceNumber
        {
            get { return 1255; }
        }

        protected override string[] ResourceParams
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Raised when the same two item types and direction are already defined.
    /// </summary>
    [Serializable]
    public class CombinationAlreadyExistException : ParallelEquipmentValidationException
    {
        public string ItemTypeName1 { get; private set; }
        public string ItemTypeName2 { get; private set; }
        public ElectricalFlowDirection Direction { get; private set; }

        public CombinationAlreadyExistException(string itemTypeName1, string itemTypeName2, ElectricalFlowDirection direction)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
            this.Direction = direction;
        }

        public CombinationAlreadyExistException(string itemTypeName1, string itemTypeName2, ElectricalFlowDirection direction, Exception inner)
            : base(inner)
        {
            this.ItemTypeName1 = itemTypeName1;
            this.ItemTypeName2 = itemTypeName2;
            this.Direction = direction;
        }

        protected CombinationAlreadyExistException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.ItemTypeName1 = info.GetString("ItemTypeName1");
            this.ItemTypeName2 = info.GetString("ItemTypeName2");
            this.Direction = (ElectricalFlowDirection)info.GetValue("Direction", typeof(ElectricalFlowDirection));
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTypeName1", this.ItemTypeName1);
            info.AddValue("ItemTypeName2", this.ItemTypeName2);
            info.AddValue("Direction", this.Direction, typeof(ElectricalFlowDirection));
        }

        protected override int ResourceNumber
        {
            get { return 1254; }
        }

        protected override string[] ResourceParams
        {
            // Passes three values in a fixed order, first type, second type, then the direction's
            // enum name. Reordering them changes what each message placeholder receives.
            get { return new string[]
                    {
                        this.ItemTypeName1,
                        this.ItemTypeName2,
                        this.Direction.ToString()
                    }; }
        }
    }

    /// <summary>
    /// Raised when both items of a parallel equipment have the same SP_ID.
    /// </summary>
    [Serializable]
    public class ItemCannotBeParallelWithItSelfException : ParallelEquipmentValidationException
    {
        public string SP_ID { get; private set; }

        public ItemCannotBeParallelWithItSelfException(string SP_ID)
        {
            this.SP_ID = SP_ID;
        }

        public ItemCannotBeParallelWithItSelfException(string SP_ID, Exception inner)
            : base(inner)
        {
            this.SP_ID = SP_ID;
        }

        protected ItemCannotBeParallelWithItSelfException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.SP_ID = info.GetString("SP_ID");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SP_ID", this.SP_ID);
        }

        protected override int ResourceNumber
        {
            get { return 1256; }
        }

        protected override string[] ResourceParams
        {
            get { return null; }
        }
    }
    #endregion

    #region Create new connection

    /// <summary>
    /// Base for exceptions raised when a new parallel join is created. It is a sibling of
    /// ParallelEquipmentValidationException, not a subclass, so catching one group does not catch
    /// the other.
    /// </summary>
    [Serializable]
    public abstract class ParallelJoinValidationException : ValidateException
    {
        public ParallelJoinValidationException()
        {

        }

        public ParallelJoinValidationException(Exception inner)
            : base(inner)
        {

        }

        protected ParallelJoinValidationException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {

        }

        protected override string ResourceName
        {
            get { return "SPELExceptions"; }
        }
    }

    /// <summary>
    /// Join-side version of the same-item check, raised when both ends of a join have the same
    /// SP_ID.
    /// </summary>
    [Serializable]
    public class ItemCannotBeConnectedWithItSelfException : ParallelJoinValidationException
    {
        public string SP_ID { get; private set; }

        public ItemCannotBeConnectedWithItSelfException(string SP_ID)
        {
            this.SP_ID = SP_ID;
        }

        public ItemCannotBeConnectedWithItSelfException(string SP_ID, Exception inner)
            : base(inner)
        {
            this.SP_ID = SP_ID;
        }

        protected ItemCannotBeConnectedWithItSelfException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.SP_ID = info.GetString("SP_ID");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SP_ID", this.SP_ID);
        }

        protected override int ResourceNumber
        {
            get { return 1257; }
        }

        protected override string[] ResourceParams
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Raised when a join contains no cable. It carries no state, so only the fixed message is
    /// available.
    /// </summary>
    [Serializable]
    public class ParallelJoinDoNotIncludeCable : ParallelJoinValidationException
    {

        public ParallelJoinDoNotIncludeCable()
        {
        }

        public ParallelJoinDoNotIncludeCable(Exception inner)
            : base(inner)
        {

        }

        protected ParallelJoinDoNotIncludeCable(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        protected override int ResourceNumber
        {
            get { return 1258; }
        }

        protected override string[] ResourceParams
        {
            get { return null; }
        }
    }

    /// <summary>
    /// Raised when an item is not allowed in a join. The message value is the item's ItemTag
    /// attribute.
    /// </summary>
    [Serializable]
    public class ItemCannotBeInParallelJoin : ParallelJoinValidationException
    {
        public ISPELItem Item { get; private set; }
        private string m_sItemTag;

        public ItemCannotBeInParallelJoin(ISPELItem item)
        {
            this.Item = item;
        }

        public ItemCannotBeInParallelJoin(ISPELItem item, Exception inner)
            : base(inner)
        {
            this.Item = item;
        }

        protected ItemCannotBeInParallelJoin(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            m_sItemTag = info.GetString("ItemTag");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTag", this.ResourceParams[0]);
        }

        protected override int ResourceNumber
        {
            get { return 1259; }
        }

        protected override string[] ResourceParams
        {
            // Like ItemNotAllowedException, it reads the tag from the stored item on each access,
            // or the serialized tag when deserialization left no item.
            get { return new string[] { ReferenceEquals(this.Item, null) ? m_sItemTag : this.Item.Attributes["ItemTag"].ValueAsString }; }
        }
    }

    /// <summary>
    /// Raised when an item is already joined to other parallel items. It reports the item's ItemTag
    /// as the only message value.
    /// </summary>
    [Serializable]
    public class ItemAlreadyConnectedToDifferntParallelItems : ParallelJoinValidationException
    {
        public ISPELItem Item { get; private set; }
        private string m_sItemTag;

        public ItemAlreadyConnectedToDifferntParallelItems(ISPELItem item)
        {
            this.Item = item;
        }

        public ItemAlreadyConnectedToDifferntParallelItems(ISPELItem item, Exception inner)
            : base(inner)
        {
            this.Item = item;
        }

        protected ItemAlreadyConnectedToDifferntParallelItems(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            m_sItemTag = info.GetString("ItemTag");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ItemTag", this.ResourceParams[0]);
        }

        protected override int ResourceNumber
        {
            get { return 1260; }
        }

        protected override string[] ResourceParams
        {
            get { return new string[] { ReferenceEquals(this.Item, null) ? m_sItemTag : this.Item.Attributes["ItemTag"].ValueAsString }; }
        }
    }
    #endregion
}
