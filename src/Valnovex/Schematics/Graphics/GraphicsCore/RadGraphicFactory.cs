/*
 * Classifies a drawing engine object into a Graphic2DType and creates the matching graphic
 * wrapper. GetGraphic2DType reads the object's Type through dynamic binding and switches on its
 * integer value. Unknown values are logged and fall back to Label, while any exception is logged
 * and rethrown. CreateGraphic maps a type to a new wrapper instance and returns null for types
 * without a case, such as Page and Route, so callers must be ready for null.
 */
using System;


namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using BELTEVIKError = Valnovex.BELTEVIK.BELTEVIKErrLog.ErrLog;
    using agCGObjLab = Valnovex.Schematics.Graphics.IGraphicsCore;

    internal class RadGraphicFactory : AbsGraphicFactory
    {
        #region Overrides of AbsGraphicFactory

        internal override agCGObjLab.Graphic2DType GetGraphic2DType(Object objVisualGraphic)
        {
            // Label is also the result for codes that match no branch, since the unknown-code path
            // only logs.
            agCGObjLab.Graphic2DType Graphic2DType = agCGObjLab.Graphic2DType.Label;
            try
            {
                if (objVisualGraphic == null)
                    throw new ArgumentNullException("objVisualGraphic");

                // Dynamic binding resolves Type at run time; an object without a compatible Type
                // member throws here and goes through the catch below.
                dynamic Obj = objVisualGraphic;
                Valnovex.RAD2D.ObjectType objectType = (Valnovex.RAD2D.ObjectType)Obj.Type;
                // The codes are compared as int and grouped, so several codes share one wrapper
                // type.
                switch ((int)objectType)
                {
                    case -1876241792:
                    case -1803336960:
                    case -1728529392:
                    case -1654322688:
                    case -1555480560:
                    case -566911424:
                    case -126503776:
                    case 515045920:
                    case 760091584:
                    case 910407728:
                    case 928044128:
                    case 1532309040:
                        Graphic2DType = agCGObjLab.Graphic2DType.Label;
                        break;
                    case 1906059870:
                        Graphic2DType = agCGObjLab.Graphic2DType.Symbol;
                        break;
                    case 2004510816:
                        Graphic2DType = agCGObjLab.Graphic2DType.SmartText;
                        break;
                    case 1028092896:
                        Graphic2DType = agCGObjLab.Graphic2DType.Page;
                        break;
                    case -637360432:
                        Graphic2DType = agCGObjLab.Graphic2DType.Group;
                        break;
                    case -1337543808:
                    case -1337543803:
                    case -1337543801:
                    case -1179755088:
                    case -1164898928:
                    case -902087584:
                    case -401894992:
                    case -367594016:
                    case -328272172:
                    case -280074960:
                    case -83892864:
                    case 273497200:
                    case 279928288:
                    case 463670656:
                    case 640124384:
                    case 709097856:
                    case 768508992:
                    case 769466240:
                    case 1166881824:
                    case 1650559520:
                    case 1679388272:
                    case 1980473185:
                        // Route codes return at once instead of breaking; the result is the same
                        // as assigning and falling through.
                        return agCGObjLab.Graphic2DType.Route;
                    default:
                        // These two codes are tested in the default branch rather than as cases,
                        // with the same effect.
                        if (-773244111 == (int)objectType)
                            Graphic2DType = agCGObjLab.Graphic2DType.Connector;
                        else if (-694205729 == (int)objectType)
                            Graphic2DType = agCGObjLab.Graphic2DType.Text;
                        else
                        {
                            // This is only logged, not thrown, so the caller receives the Label
                            // default.
                            BELTEVIKError.logError(String.Format("Unknown type {0}", (int)objectType));
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                BELTEVIKError.logError(exc, true, true);
                // The bare throw rethrows the same exception with its stack trace after logging.
                throw;
            }
            return Graphic2DType;
        }

        internal override agCGObjLab.IGraphic2D CreateGraphic(agCGObjLab.Graphic2DType type)
        {
            agCGObjLab.IGraphic2D Graphic2D = null;

            switch (type)
            {
                case agCGObjLab.Graphic2DType.Connector:
                    Graphic2D = new RadConnector();
                    break;
                case agCGObjLab.Graphic2DType.Symbol:
                    Graphic2D = new RadSymbol();
                    break;
                case agCGObjLab.Graphic2DType.SmartText:
                    Graphic2D = new RadSmartText();
                    break;
                case agCGObjLab.Graphic2DType.Label:
                    Graphic2D = new RadLabel();
                    break;
                case agCGObjLab.Graphic2DType.Group:
                    Graphic2D = new RadGroup();
                    break;
                case agCGObjLab.Graphic2DType.Text:
                    Graphic2D = new RadLabel();
                    break;
            }
            // This is null when the type has no case above.
            return Graphic2D;
        }

        #endregion
    }
}
