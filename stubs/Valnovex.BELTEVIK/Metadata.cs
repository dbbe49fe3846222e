/*
 * Stand-in for the data pile's metadata (the native data layer's Entities, RDBRelations,
 * CorrelAtts and gRDBAttributes), read from the plant's schema: each item type's table is an
 * entity named T_ and the item type, numbered from 1 in name order; each column of those tables
 * is an attribute, numbered from 1 over them in that order, and the attribute a relation
 * correlates on has the same number; a column SP_<Rel>ID whose <Rel> begins with an item type's
 * name (the longest) is a relation of type ASSOC_NC from its table's entity, on that column, to
 * that item type's entity, on its SP_ID.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.BELTEVIK.StandIn
{
    public class PlantMetadata : WelleLia.Entities, WelleLia.RDBRelations, WelleLia.CorrelAtts, WelleLia.RDBAttributes
    {
        private readonly IList _items;

        private PlantMetadata(IList items)
        {
            _items = items;
        }

        public IEnumerator GetEnumerator() => _items.GetEnumerator();

        private class Entity : WelleLia.Entity
        {
            public string Name { get; set; }
            public int EntityNumber { get; set; }
        }

        private class Relation : WelleLia.RDBRelation
        {
            public int relnumber { get; set; }
            public int SourceEntity { get; set; }
            public int DestEntity { get; set; }
            public int SourceCoratt { get; set; }
            public int DestCoratt { get; set; }
            public string RelationType => "ASSOC_NC";
            public bool OneToOne => false;
        }

        private class Attribute : WelleLia.CorrelAtt, InteropigrClientData3V412.RDBAttribute
        {
            public int ID { get; set; }
            public string AttName { get; set; }
            public int CorrelatingAtt => ID;
            public int AttributeNumber => ID;
            public string Table { get; set; }
        }

        private static List<Attribute> Attributes()
        {
            var attributes = new List<Attribute>();
            foreach (string name in Plant.ItemTypeNames())
                foreach (string column in Plant.Columns(name))
                    attributes.Add(new Attribute { ID = attributes.Count + 1, AttName = column, Table = name });
            return attributes;
        }

        public static WelleLia.Entities Entities()
        {
            return new PlantMetadata(Plant.ItemTypeNames().Select((name, i) => new Entity { Name = "T_" + name, EntityNumber = i + 1 }).ToList());
        }

        public static WelleLia.RDBRelations Relations()
        {
            List<string> names = Plant.ItemTypeNames();
            List<Attribute> attributes = Attributes();
            var relations = new List<Relation>();
            foreach (Attribute attribute in attributes)
            {
                string column = attribute.AttName;
                if (!column.StartsWith("SP_") || !column.EndsWith("ID") || column.Length <= 5) continue;
                string relation = column.Substring(3, column.Length - 5);
                string target = names.Where(relation.StartsWith).OrderByDescending(n => n.Length).FirstOrDefault();
                if (target == null) continue;
                relations.Add(new Relation
                {
                    relnumber = relations.Count + 1,
                    SourceEntity = names.IndexOf(attribute.Table) + 1,
                    SourceCoratt = attribute.ID,
                    DestEntity = names.IndexOf(target) + 1,
                    DestCoratt = attributes.First(a => a.Table == target && a.AttName == Plant.IdColumn).ID
                });
            }
            return new PlantMetadata(relations);
        }

        public static WelleLia.CorrelAtts CorrelAtts() => new PlantMetadata(Attributes());

        public static WelleLia.RDBAttributes RDBAttributes() => new PlantMetadata(Attributes());
    }
}
