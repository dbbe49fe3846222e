/*
 * Holds one relation together with the source and destination entities and attributes it joins, as
 * resolved by RelationshipInfosFinder. The copy constructor and Clone use General.CopyProperties
 * to fill a new instance from an existing one. ToString renders the relation as
 * "SourceEntity.Attribute -> DestEntity.Attribute".
 */
using System;
using InteropigrClientData3V412;
using WelleLia;

namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class RelationshipInfo : ICloneable
    {
        private RDBRelation _Relation;
        private Entity _SourceEntity;
        private Entity _DestEntity;
        private RDBAttribute _SourceAttribute;
        private RDBAttribute _DestAttribute;

        public RDBRelation Relation
        {
            get { return _Relation; }
            set { _Relation = value; }
        }

        public Entity SourceEntity
        {
            get { return _SourceEntity; }
            set { _SourceEntity = value; }
        }

        public Entity DestEntity
        {
            get { return _DestEntity; }
            set { _DestEntity = value; }
        }

        public RDBAttribute SourceAttribute
        {
            get { return _SourceAttribute; }
            set { _SourceAttribute = value; }
        }

        public RDBAttribute DestAttribute
        {
            get { return _DestAttribute; }
            set { _DestAttribute = value; }
        }

        public RelationshipInfo(RDBRelation relation, Entity sourceEntity, Entity destEntity,
            RDBAttribute sourceAttribute, RDBAttribute destAttribute)
        {
            _Relation = relation;
            _SourceEntity = sourceEntity;
            _DestEntity = destEntity;
            _SourceAttribute = sourceAttribute;
            _DestAttribute = destAttribute;
        }

        public RelationshipInfo(RelationshipInfo relationshipInfo)
        {
            // Fields are set only through General.CopyProperties; the five-argument constructor is
            // not involved.
            General.CopyProperties(relationshipInfo, this);
        }

        public RelationshipInfo Clone()
        {
            return new RelationshipInfo(this);
        }

        object ICloneable.Clone()
        {
            return (object)Clone();
        }

        public override string ToString()
        {
            // For example, T_Pump and T_Nozzle joined on SP_ID and SP_PumpID give "T_Pump.SP_ID ->
            // T_Nozzle.SP_PumpID"; a null entity or attribute throws NullReferenceException.
            return _SourceEntity.Name + "." + _SourceAttribute.AttName +
                " -> " + _DestEntity.Name + "." + _DestAttribute.AttName;
        }
    }
}
