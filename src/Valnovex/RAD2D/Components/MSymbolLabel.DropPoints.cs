/*
 * Collects marked drop points from a graphic into the shared g_DropPoints list and
 * g_iNumDropPoints counter, then draws markers for all of them and for one chosen target. It also
 * prepares a symbol and its related objects for a dynamic move. FindAllDropPoints walks the
 * graphic's child points and passes each one to CheckForDropPoint, which appends an entry with its
 * position, tooltip and angle. DisplayDropPoints and ProcessClosestDropPoint read those entries by
 * index, so the points must be gathered first. InitializeSymbol resets the per-placement fields,
 * records the origin and angle, and, when dynamics are enabled, starts a dynamics collection at
 * the current drag point. Every method logs its start and end when logging is on, and sends
 * exceptions to Logger.HandleRADError instead of rethrowing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.DynamicsHelper;

namespace Valnovex.RAD2D.Components
{
  public partial class MSymbolLabel:RADObject
  {
#region "Drop Point Functions"

    /// <summary>
    /// Dispatches on the graphic's type: symbols list their points through DrawingObjectsByType,
    /// groups are enumerated and filtered by Type, and any other graphic is read late-bound through
    /// its DrawingObjects property. Entries are only appended here and never cleared, so a caller
    /// that wants a fresh set must reset g_DropPoints and g_iNumDropPoints first.
    /// </summary>
    internal static void FindAllDropPoints(object objGraphic)
    {
      if(Logger.m_log.IsLogging())
      {
        #region "Log parameters"
        Logger.m_log.LogFunctionStart("MSymbolLabel.FindAllDropPoints",null,1);

        Logger.m_log.LogParameter("object", objGraphic);


        #endregion
      }
      try
      {
        Int32 Type = GetTypeOfDynamic(objGraphic);
        if(Type == (Int32)ObjectType.igSymbol2d)
        {
          Symbol2d Symbol = (Symbol2d)objGraphic;
          foreach(Point2d P in Symbol.DrawingObjectsByType(ObjectType.igPoint2d))
          {
            CheckForDropPoint(P);
          }
        }
        else if(Type == (Int32)ObjectType.igGroup)
        {
          Group G = (Group)objGraphic;
          foreach(DrawingObjectBase dObj in G)
          {
            if(dObj.Type == ObjectType.igPoint2d)
            {
              CheckForDropPoint((Point2d)dObj);
            }
          }
        }
        else
        {
          // The dynamic cast defers the DrawingObjects lookup to run time, so a graphic without
          // that member throws and is reported by the catch below.
          foreach(object o in ((dynamic)objGraphic).DrawingObjects)
          {
            Type = GetTypeOfDynamic(o);
            if(Type == (Int32)ObjectType.igPoint2d)
            {
              CheckForDropPoint((Point2d)o);
            }
          }
        }
      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.FindAllDropPoints");
      }
      if(Logger.m_log.IsLogging())
      {
        Logger.m_log.LogFunctionEnd("MSymbolLabel.FindAllDropPoints");
      }
    }

    /// <summary>
    /// Adds one entry only when the point carries the drop-point attribute set, and stores a new
    /// geometry point built from the point's x and y rather than the drawing point itself.
    /// </summary>
    internal static void CheckForDropPoint(Point2d objPoint)
    {
      Int32 iNumAttribs = 0;
      Int32 iIndex = 0;
      Attribute attrib = null;
      if(Logger.m_log.IsLogging())
      {
        #region "Log parameters"
        Logger.m_log.LogFunctionStart("MSymbolLabel.CheckForDropPoint",null,1);

        Logger.m_log.LogParameter("object", objPoint);


        #endregion
      }
      try
      {

        if(objPoint != null && objPoint.IsAttributeSetPresent(STR__DropPoint))
        {
          DropPointInfo DI = new DropPointInfo();
          DI.pointObj = g_GeometryServices.CreatePointGeometry2d(objPoint.x, objPoint.y);
          DI.bHasAngle = false;
          // The entry is added before its attributes are read and is then filled through index
          // g_iNumDropPoints - 1, so the list and the counter must stay in step. An entry is kept
          // even when no attribute matches, with bHasAngle false and no tooltip.
          g_DropPoints.Add(DI);
          g_iNumDropPoints++;
          iNumAttribs =objPoint.AttributeSets[STR__DropPoint].Count;
          for(iIndex = 0; iIndex < iNumAttribs; iIndex++)
          {
            attrib = objPoint.AttributeSets[STR__DropPoint][iIndex];
            switch(attrib.Name)
            {
              case STR_Tooltip:
                g_DropPoints[g_iNumDropPoints - 1].strTooltip = attrib.GetValue<String>();
                break;
              default:
                // An attribute counts as an angle only when its name is A followed by text that
                // parses as a number, such as A90. The angle stored is the attribute's value, not
                // the number in the name, and a later matching attribute overwrites the angle of
                // an earlier one.
                if(attrib.Name[0] == 'A')
                {
                  String strAngleValue = attrib.Name.Substring(1);
                  Double dAngleValue = 0;
                  if(Double.TryParse(strAngleValue,out dAngleValue))
                  {
                    g_DropPoints[g_iNumDropPoints -1].dAngle = attrib.GetValue<Double>();
                    g_DropPoints[g_iNumDropPoints - 1].bHasAngle = true;
                  }
                }
                break;
            }
          }
        }
      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.CheckForDropPoint");
      }
      if(Logger.m_log.IsLogging())
      {
        Logger.m_log.LogFunctionEnd("MSymbolLabel.CheckForDropPoint");
      }
      attrib = null;
    }


    /// <summary>
    /// Rebuilds the hollow-circle marker set from scratch on each call, adding one image per
    /// gathered drop point, anchored centre-bottom on the point and drawn in the application's
    /// highlight colour.
    /// </summary>
    internal static void DisplayDropPoints()
    {
      Int16 idx = 0;
      if(Logger.m_log.IsLogging())
      {
        #region "Log parameters"
        Logger.m_log.LogFunctionStart("MSymbolLabel.DisplayDropPoints",null,0);

        


        #endregion
      }
      try
      {
        m_DynamicDropPoints.Clear();
        for(idx = 0; idx < g_iNumDropPoints;idx++)
        {
          m_DynamicDropPoints.AddImage(g_DropPoints[idx].pointObj.x,
                                       g_DropPoints[idx].pointObj.y,
                                       (Image)g_BitmapHollowCircle,
                                       BitmapJustificationConstants.igBottomCenter,
                                       null,
                                       Color.White,
                                       g_Application.OptionsColorHighlight);
        }
        m_DynamicDropPoints.EndAdd();
      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.DisplayDropPoints");
      }
      if(Logger.m_log.IsLogging())
      {
        Logger.m_log.LogFunctionEnd("MSymbolLabel.DisplayDropPoints");
      }
      return;
    }


    /// <summary>
    /// index must refer to an entry in g_DropPoints, which holds g_iNumDropPoints entries. If
    /// reading that entry throws, the drag target is left unchanged and the error is only logged.
    /// </summary>
    internal static void ProcessClosestDropPoint(Int32 index)
    {
      if(Logger.m_log.IsLogging())
      {
        #region "Log parameters"
        Logger.m_log.LogFunctionStart("MSymbolLabel.ProcessClosestDropPoint",null,1);

        Logger.m_log.LogParameter("System.Int32", index);


        #endregion
      }
      try
      {
        // The chosen point becomes the drag destination. Because the set is cleared first, the
        // bullseye marker replaces any previous one.
        g_dDragToX =  g_DropPoints[index].pointObj.x;
        g_dDragToY = g_DropPoints[index].pointObj.y;

        
        m_DynamicClosestDropPoint.Clear();
        m_DynamicClosestDropPoint.AddImage(g_dDragToX,
                                             g_dDragToY,
                                             (Image)g_BitmapBullseye,
                                             BitmapJustificationConstants.igBottomCenter,
                                             null,
                                             Color.White,
                                             g_Application.OptionsColorHighlight);
        m_DynamicClosestDropPoint.EndAdd();
      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.ProcessClosestDropPoint");
      }
     
      if(Logger.m_log.IsLogging())
      {
        Logger.m_log.LogFunctionEnd("MSymbolLabel.ProcessClosestDropPoint");
      }
    }
#endregion


    /// <summary>
    /// Clears the state left from an earlier placement before anything else, so the preferred
    /// targets, the initial vector and the output label all start empty even if the rest of the
    /// method fails.
    /// </summary>
    internal static void InitializeSymbol(object objGraphic, bool bFindDragPoints = true)
    {
      const Int32 iSymbolInstanceType = -694205729;
      Double x = 0;
      Double y = 0;
      Int16 index = 0;
      if(Logger.m_log.IsLogging())
      {
        #region "Log parameters"
        Logger.m_log.LogFunctionStart("MSymbolLabel.InitializeSymbol",null,2);

        Logger.m_log.LogParameter("object", objGraphic);
        Logger.m_log.LogParameter("object",bFindDragPoints);


        #endregion
      }
      m_bMirrorForPlacement = false;
      m_objPreviousTarget = null;
      m_objPreviousCurve = null;
      m_vectorInitial = null;
      m_attrSetPreferredObj = null;
      m_objPreferredTopGraphic = null;
      m_objPreferredLeafGraphic = null;
      m_textBoxLabelOutputObj = null;
      try
      {

        if(objGraphic == null)
          throw new Exception("MSymbolLabel.InitializeSymbol received null objGraphic");

        Int32 iTypeOfObject = GetTypeOfDynamic(objGraphic);
        // g_HandlesSymbolLayers is forced false for graphics whose type code differs from
        // iSymbolInstanceType. Otherwise it keeps its earlier value unless the single-click branch
        // below overwrites it.
        if(iTypeOfObject != iSymbolInstanceType)
        {
          g_HandlesSymbolLayers = false;
        }
        // Only the single-click state and state 0 read the origin into g_dFromX and g_dFromY. In
        // route, move and copy states those fields keep whatever values they already held.
        switch(GetCommandState())
        {
          default:
            break;
          case iCommandState.CMD_ROUTE:
            break;
          case iCommandState.CMD_MODIFYMOVE:
          case iCommandState.CMD_MODIFYCOPY:
  
            break;
          case iCommandState.CMD_SINGLECLICK:
          case 0:
            if(iTypeOfObject == (Int32)ObjectType.igSymbol2d)
            {
              Symbol2d Symbol = (Symbol2d)objGraphic;
              g_HandlesSymbolLayers = Symbol.HandlesSymbolLayers;
            }
            ((dynamic)objGraphic).GetOrigin(out x,out y);
            g_dFromX = x;
            g_dFromY = y;

            break;
        }
        g_Symbol = objGraphic;

        // The symbol's angle is normalised once by MGraphics.AngleRange and copied into the
        // pre-alignment, previous and pre-stacking angles, so later steps that compare against
        // these start from the same value.
        g_dAngle = MGraphics.AngleRange(((dynamic)g_Symbol).Angle);
        g_dPreAlignmentAngle = g_dAngle;
        g_dPreviousAngle = g_dAngle;
        g_dPreStackingAngle = g_dAngle;
        // Passing false keeps the existing g_DragPoints and g_iNumDragPoints, which the drag-point
        // lookup further down then reads.
        if(bFindDragPoints)
          MGraphics.FindAllDragPoints((dynamic)g_Symbol,g_Application,out  g_DragPoints,out g_iNumDragPoints);


        // Leader-line symbols skip both related-object collection and dynamics.
        if(g_SymbolBehaviors.Leaderline)
        {
          g_SymbolBehaviors.DisplayDynamics = false;
        }
        else
        {
          GetRelatedObjects((dynamic)g_Symbol);

          // During a move, dynamics stay on only if every related object is a label of the
          // iSymbolInstanceType type, and the first related object that is anything else turns
          // them off. For example, a symbol with two related labels keeps dynamics, while one with
          // a label and any other object loses them.
          if((GetCommandState() == iCommandState.CMD_MODIFYMOVE) && (g_iNumRelatedObjects != 0))
          {
            for(index = 0;index < g_iNumRelatedObjects;index++)
            {
              Int32 iType = GetTypeOfDynamic(g_RelatedObjects[index]);
              if(iType == iSymbolInstanceType)
              {
                if(MGraphics.IsLabel(g_RelatedObjects[index]) == true)
                  continue;
                g_SymbolBehaviors.DisplayDynamics = false;
                break;
              }
              else
              {
                g_SymbolBehaviors.DisplayDynamics = false;
                break;
              }
            }
          }

          if(g_SymbolBehaviors.DisplayDynamics == true)
          {

            // The new collection holds the symbol first, followed by its related objects. In copy
            // mode only labels are added, while every other state adds all related objects.
            m_collSymbolDynamics = new Collection<RADObject>();

            m_collSymbolDynamics.Add((dynamic)g_Symbol);
            for(index = 0;index < g_iNumRelatedObjects;index++)
            {

              switch(GetCommandState())
              {
                default:

                  m_collSymbolDynamics.Add((RADObject)g_RelatedObjects[index]);
                  break;
                case iCommandState.CMD_MODIFYMOVE:

                  m_collSymbolDynamics.Add((RADObject)g_RelatedObjects[index]);
                  break;
                case iCommandState.CMD_MODIFYCOPY:
                  if(MGraphics.IsLabel(g_RelatedObjects[index]))
                  {
                    m_collSymbolDynamics.Add((RADObject)g_RelatedObjects[index]);
                  }

                  break;
              }

            }

            // For move and copy, the drag starts from the drag point nearest the recorded from
            // position. In other states g_iCurrentDragPoint keeps its earlier value.
            switch(GetCommandState())
            {
              default:
                break;
              case iCommandState.CMD_MODIFYMOVE:
              case iCommandState.CMD_MODIFYCOPY:
                g_iCurrentDragPoint = FindClosestDragPointIndex(g_dFromX,g_dFromY);
                break;
            }

            GetDragPointXY(g_iCurrentDragPoint,out x,out y);

            // Dynamics start at that drag point's coordinates, using the symbol's current angle.
            g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics,x,y,((dynamic)g_Symbol).Angle);
          }
        }

      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.InitializeSymbol");
      }
      if(Logger.m_log.IsLogging())
      {
        Logger.m_log.LogFunctionEnd("MSymbolLabel.InitializeSymbol");
      }
    }

    // Lists in g_RelatedObjects the objects that the symbol's relations tie to it (the symbol
    // itself left out, each once), and their number in g_iNumRelatedObjects.
    internal static void GetRelatedObjects(object objSymbol)
    {
      g_RelatedObjects = new System.Collections.Generic.List<Object>();
      g_iNumRelatedObjects = 0;
      try
      {
        if(!MGraphics.HasRelationships(GetTypeOfDynamic(objSymbol)))
          return;
        Relationships2d oRelationships = ((dynamic)objSymbol).Relationships;
        for(int i = 0;i < oRelationships.Count;i++)
        {
          Relation2d oRelation = oRelationships[i] as Relation2d;
          if(oRelation == null || !MGraphics.IsRelationType((int)oRelation.Type))
            continue;
          int iCount, iKeypoint;
          object objRelated;
          oRelation.GetRelatedObjectCount(out iCount);
          for(int j = 0;j < iCount;j++)
          {
            oRelation.GetRelatedObject(j, out objRelated, out iKeypoint);
            if(objRelated != null && objRelated != objSymbol && !g_RelatedObjects.Contains(objRelated))
              g_RelatedObjects.Add(objRelated);
          }
        }
        g_iNumRelatedObjects = g_RelatedObjects.Count;
      }
      catch(Exception exc)
      {
        Logger.HandleRADError(exc,"Error in MSymbolLabel.GetRelatedObjects");
      }
    }
  }
}
