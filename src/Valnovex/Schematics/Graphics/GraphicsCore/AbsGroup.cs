/*
 * Gives groups shared behaviour on top of AbsCompoundGraphic. A group reports type GROUP and is
 * compound, and its grouped entities are its children minus labels and members marked for
 * deletion. Adding a child first detaches it from any old parent, and a derived class can call
 * MoveGroupedEntitiesToDocument to hand the members to the group's own parent. Two recursive
 * collectors walk the child tree to gather graphics that have an application item type or are
 * associated. IsLegitimateGroup rejects groups that are empty or hold a single entity of type
 * GRAPHIC2DTYPE_COMPLEXSTRING.
 */
using System;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base implementation of Group.
    /// </summary>
    public abstract class AbsGroup : AbsCompoundGraphic, IGroup
    {
        /// <summary>
        /// Gets the GroupedEntities collection of the group.
        /// </summary>
        /// <returns>Returns the GroupedEntities collection of the group</returns>
        public IGraphics GroupedEntities
        {
            get
            {
                try
                {
                    // Built fresh on every read, so callers get a snapshot; repeated reads, as in
                    // IsLegitimateGroup, each rebuild it.
                    var localGraphics = new Graphics();
                    // Cast<Graphic2D> requires every child to be a Graphic2D, or the read throws.
                    localGraphics.AddRange(this.Childs.Cast<Graphic2D>().Where(c => !(c is ILabel) && !c.MarkToDelete));
                    return localGraphics;
                }
                catch (Exception exception)
                {
                    Logger.Log(exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Ungroups the group. The individual type associations will be retained.
        ///Postcondition: The group gets deleted from the graphics cache. Even symbol references added/copied will be deleted.
        /// </summary>
        public abstract void Ungroup();

        /// <summary>
        /// Gets the internal graphics.
        /// </summary>
        /// <returns>Returns the internal graphics</returns>
        public abstract override IGraphics InternalGraphics();

        /// <summary>
        /// Gets GraphicType which can identify speceific type of the object.
        /// </summary>
        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.GROUP; }
        }

        /// <summary>
        /// Gets value indicating whether the Graphic is a Compound Graphic or not.
        /// It is False for Graphic objects of type Primitive and connector;true if it's any of the 
        /// Compound (Symbol,Note,Label,Group) objects
        /// </summary>
        public override bool IsCompound
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Adds the specified child.
        /// </summary>
        /// <param name="child">The child.</param>
        public override void AddChild(IGraphic child)
        {
            try
            {
                // Children that are not IGraphic2D are ignored without an error.
                var childGraphic2D = child as IGraphic2D;
                if (childGraphic2D != null)
                {
                    var parentGraphic = childGraphic2D.Parent;
                    // The child is removed from its current parent by ID before it is added here.
                    if (parentGraphic != null)
                    {
                        parentGraphic.RemoveChild(child.ID);
                    }

                    base.AddChild(child);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Determines whether is legitimate group the specified group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns></returns>
        internal static bool IsLegitimateGroup(IGroup group)
        {
            // An empty group is not legitimate. Example: a group whose only child is a label has
            // zero grouped entities, because labels are excluded.
            if (group.GroupedEntities.Count == 0)
            {
                return false;
            }

            if (AbsGroup.HasOnlyGroupAsGroupedEntity(group))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves the grouped entities to document.
        /// </summary>
        protected void MoveGroupedEntitiesToDocument()
        {
            // Iterates the GroupedEntities snapshot, so removing children inside the loop does not
            // disturb the enumeration; each moved graphic is marked as modified.
            foreach (IGraphic graphic in this.GroupedEntities)
            {
                RemoveChild(graphic.ID);
                Parent.AddChild(graphic);
                graphic.IsModified = true;
            }
        }

        /// <summary>
        /// Persistent the internal graphics.
        /// </summary>
        /// <param name="parent">The parent graphic.</param>
        /// <returns></returns>
        protected override IGraphics PersistentInternalGraphics(IGraphic parent)
        {
            var graphics = new Graphics();

            // A null parent gives an empty set, which also ends the recursion.
            if (parent == null)
            {
                return graphics;
            }

            var graphicsList = parent.Childs.Cast<Graphic2D>().Where(c => !c.MarkToDelete);

            foreach (IGraphic child in graphicsList)
            {
                // Only children with an ApplicationItemType are collected, but every live child is
                // descended into, so such graphics are found at any depth, each parent before its
                // descendants.
                if (child.ApplicationItemType != null)
                {
                    graphics.Add(child.ID, child);
                }

                graphics.AddRange(this.PersistentInternalGraphics(child));
            }

            return graphics;
        }

        /// <summary>
        /// Associates the internal graphics.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        protected override IGraphics AssociatedInternalGraphics(IGraphic parent)
        {
            var graphics = new Graphics();

            if (parent == null)
            {
                return graphics;
            }

            var graphicsList = parent.Childs.Cast<Graphic2D>().Where(c => !c.MarkToDelete);

            foreach (IGraphic child in graphicsList)
            {
                if (child.IsAssociated)
                {
                    graphics.Add(child.ID, child);
                }

                // Unlike the walk in PersistentInternalGraphics, descent happens only through
                // INestedGraphic children.
                if (child is INestedGraphic)
                {
                    graphics.AddRange(this.AssociatedInternalGraphics(child));
                }
            }

            return graphics;
        }

        /// <summary>
        /// Determines whether [has only group as grouped entity] [the specified group].
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns></returns>
        private static bool HasOnlyGroupAsGroupedEntity(IGroup group)
        {
            // True only when there is exactly one grouped entity and GraphicsByType matches it to
            // GRAPHIC2DTYPE_COMPLEXSTRING, which also needs that entity to have a VisualGraphic.
            return group.GroupedEntities.Count == 1
                    && group.GroupedEntities.GraphicsByType(Graphic2DType.GRAPHIC2DTYPE_COMPLEXSTRING).Count == 1;
        }
    }
}
