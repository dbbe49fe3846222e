/*
 * Wraps a COM group of simple graphics and forwards each member to the COM bag returned by
 * ComRadSimpleGraphicsBag, which turns a missing COM reference into a stale-pointer exception.
 * Every member has the same shape: start logging when m_bIsLogging is set, then the COM call
 * inside a try that routes any failure to HandleRADError, then end logging and a default value if
 * no error escaped. Members that change the drawing do nothing when ReadOnly is set, except
 * AddToGroup, RemoveFromGroup and the nesting setters. Attribute sets and styles are rebuilt on
 * every read from the roadmap OID, the parsed persist key and the document. Items are handed out
 * zero-based through the indexer, which the nested remotable enumerator also uses, so a foreach
 * costs one COM Count read per step and one COM item lookup per element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

using SGB = Valnovex.RAD2D.Interop.RAD2D.SimpleGraphicsBag;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents RADTwoD Bag Of Simple Graphics.
    /// </summary>
    public class SimpleGraphicsBag : DrawingObjectBaseEx,
                                     IEnumerable<DrawingObjectBase>,
                                     IEnumerable
    {
        /// <summary>
        /// Guards Dispose(bool) so base.Dispose runs at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #region Class Destructor

        /// <summary>
        /// Destructor
        /// </summary>
        ~SimpleGraphicsBag()
        { Dispose( false ); }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="simpleGraphicsBag">(COM object) Supplied Object</param>
        /// <param name="radObjectType">An ObjectType value.</param>
        /// <param name="oidRoadmap">Roadmap OID</param>
        /// <param name="readOnlyFlag">Read Only Flag</param>
        internal SimpleGraphicsBag( SGB simpleGraphicsBag,
                                    ObjectType radObjectType,
                                    string oidRoadmap,
                                    bool readOnlyFlag ) :
                                    base( simpleGraphicsBag, radObjectType,
                                          oidRoadmap, readOnlyFlag ) { }
        #endregion

        #region Properties

        /// <summary>
        /// Every COM call in this class goes through this getter, so a wrapper whose COM reference
        /// has been released fails here with Rad2dStalePointerException rather than with a null
        /// dereference inside the call.
        /// </summary>
        internal SGB ComRadSimpleGraphicsBag
        {
            get
            {
                SGB radObj = null;

                // A null ComRadObject casts to null, which the check below turns into the
                // stale-pointer exception; a non-null object of another COM type fails the cast
                // instead.
                radObj = ( SGB )ComRadObject;

                if ( radObj == null )
                {
                    throw new Rad2dStalePointerException(
                        "SimpleGraphicsBag is invalid/stale.", m_log );
                }

                return radObj;
            }
        }

        /// <summary>
        /// Reads the COM key once and caches it in m_iComPersistKey, where 0 means not yet fetched,
        /// so a key that parses to 0 is read again on every access.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                string sPersistKey = null;

                if ( 0 == m_iComPersistKey )
                {
                    try
                    {
                        // Any COM failure here is rethrown as Rad2dExpectedObjectIsNullException,
                        // so the original exception and its message are not passed on.
                        sPersistKey = ComRadSimpleGraphicsBag.get_Key( false );
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException(
                            "Could not get PersistKey from Com Object", m_log );
                    }

                    // The key arrives as a string and must parse as an Int32, e.g. "1204" caches
                    // 1204; non-numeric text or a value past int.MaxValue fails TryParse and
                    // raises the same exception as a failed COM read.
                    if ( !int.TryParse( sPersistKey,
                                        out m_iComPersistKey ) )
                    {
                        throw new Rad2dExpectedObjectIsNullException(
                            "Could not get PersistKey from Com Object", m_log );
                    }
                }

                return m_iComPersistKey;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Maps a raw COM object to a wrapper through the application-wide wrapper cache; no
        /// wrapper is built here, and the cast throws InvalidCastException if the cached wrapper is
        /// not a DrawingObjectBase.
        /// </summary>
        internal DrawingObjectBase GetObject( Object oComRadObject )
        {
            DrawingObjectBase rObject = ( DrawingObjectBase )ApplicationStarter.
                                        WrapperCacheManager.GetWrappedObject( oComRadObject );

            return rObject;
        }

        /// <summary>
        /// Add selected objects to group.
        /// </summary>
        public void AddObjectsToGroup( Collection<DrawingObjectBase> ObjectCollection )
        {
            // When ReadOnly is set the call returns silently, with no logging and no COM call.
            if ( !ReadOnly )
            {
                // ObjectCollection must not be null: its Count is read here when logging and again
                // inside the try to size the array.
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.AddObjectsToGroup", this, ObjectCollection.Count ); }
                int i = 0;
                try
                {
                    // The COM method takes a count plus an array of raw COM objects, so each
                    // wrapper's COM object is copied out in the collection's iteration order; an
                    // empty collection sends 0 and an empty array.
                    object[] oArr = new object[ObjectCollection.Count];
                    foreach ( DrawingObjectBase rObj in ObjectCollection )
                    {
                        oArr[i++] = rObj.ComRadObject;
                        if ( m_bIsLogging ) { m_log.LogParameter( "In", rObj ); }
                    }
                    // The count passed matches the array length because the loop above fills every
                    // slot.
                    ComRadSimpleGraphicsBag.AddObjectsToGroup( ObjectCollection.Count, oArr );
                }
                catch ( Exception x )
                {

                    // Failures from building the array and from the COM call both go to
                    // HandleRADError.
                    HandleRADError( x );
                }

                // If HandleRADError throws, this end entry is skipped and the log shows a start
                // without a matching end.
                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.AddObjectsToGroup" ); }
            }
        }

        /// <summary>
        /// Add To Group
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.4
        /// </ReleaseNotes>
        public void AddToGroup()
        {
            SGB simGrapBag;

            // Runs whether or not ReadOnly is set, and calls the COM bag's own AddToGroup with no
            // objects passed.
            if( m_bIsLogging ){m_log.LogFunctionStart( "SimpleGraphicsBag.AddToGroup", this, 0 ); }

            try
            {
                simGrapBag = ComRadSimpleGraphicsBag;

                if( simGrapBag != null )
                {
                    simGrapBag.AddToGroup();
                }
            }
            catch( Exception x )
            {
                
                HandleRADError( x );
            }

            if( m_bIsLogging ){m_log.LogFunctionEnd( "SimpleGraphicsBag.AddToGroup" ); }
        }

        /// <summary>
        /// AttributeSets of the SimpleGraphicsBag
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.4
        /// </ReleaseNotes>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets attSets = null;
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.AttributeSets", this, 1 ); }
                try
                {
                    // A new AttributeSets wrapper is built on every read from the roadmap OID, the
                    // cached persist key, the document and the group object type, so two reads
                    // give two separate instances; a failure reading ComPersistKey also lands in
                    // the catch below.
                    attSets = new AttributeSets( OIDRoadmap, ComPersistKey, Document, (Interop.RAD2D.ObjectType)ObjectType.igGroup );

                    if ( attSets == null )
                    {
                        throw new RAD2dNullReturned("SimpleGraphicsBag.AttributeSets failed", m_log );
                    }
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter<AttributeSet>( "Return", attSets );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.AttributeSets" );
                }
                return attSets;
            }
        }

        /// <summary>
        /// Returns the number of objects in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Count", this, 1 ); }
                // If the COM read fails and HandleRADError returns, 0 is reported, which a caller
                // cannot tell apart from an empty bag.
                int i = 0;
                try
                {
                    // Read live from the COM bag on every access, so it reflects any grouping
                    // changes since the last read; the enumerator calls this on each MoveNext.
                    i = ComRadSimpleGraphicsBag.Count;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", i.GetType().ToString(), i.ToString() );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.Count" );
                }
                return i;
            }
        }

        /// <summary>
        /// Does endpoint match?
        /// </summary>
        /// <param name="is_endpoint_matched">out parameter</param>
        /// <param name="is_closed">out parameter</param>
        public void EndpointMatchedAndClosed( ref bool is_endpoint_matched,
                                              ref bool is_closed )
        {
            if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.EndpointMatchedAndClosed", this, 2 ); }
            try
            {
                // Both flags go by reference, so the caller's variables hold the COM results
                // afterwards, or keep their previous values if the call fails and HandleRADError
                // returns.
                ComRadSimpleGraphicsBag.EndpointMatchedAndClosed
                    (ref is_endpoint_matched, ref is_closed);
            }
            catch ( Exception x )
            {
                HandleRADError( x );
            }
            if ( m_bIsLogging )
            {
                // The values logged are the ones after the COM call has filled them.
                m_log.LogParameter( "In", is_endpoint_matched.GetType().ToString(), is_endpoint_matched.ToString() );
                m_log.LogParameter( "In", is_closed.GetType().ToString(), is_closed.ToString() );
                m_log.LogFunctionEnd( "SimpleGraphicsBag.EndpointMatchedAndClosed" );
            }
            return;
        }

        public override Boolean IsAttributeSetPresent( string sAttributeSetName )
        {
            if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.IsAttributeSetPresent", this, 1 ); m_log.LogParameter( "In", "System.String", sAttributeSetName ); }
            Boolean bIsPresent = false;
            try
            {
                // Asks the COM bag by name directly, without building the AttributeSets wrapper
                // that the AttributeSets property returns.
                bIsPresent = ComRadSimpleGraphicsBag.get_IsAttributeSetPresent( sAttributeSetName );
            }
            catch ( Exception x )
            {

                HandleRADError( x );
            }
            if ( m_bIsLogging )
            {
                m_log.LogParameter( "Return", "System.Boolean", bIsPresent.ToString() );
                m_log.LogFunctionEnd( "SimpleGraphicsBag.IsAttributeSetPresent" );
            }
            return bIsPresent;
        }

        /// <ReleaseNotes>
        /// Not tested.
        /// </ReleaseNotes>
        public bool HasNested
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.HasNested", this, 1 ); }
                bool bHasNested = false;
                try
                {
                    // Read straight from the COM property on each access; nothing is cached in the
                    // wrapper.
                    bHasNested = ComRadSimpleGraphicsBag.HasNested;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", bHasNested.GetType().ToString(), bHasNested.ToString() );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.HasNested" );
                }
                return bHasNested;
            }
            set
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.HasNested", this, 1 ); m_log.LogParameter( "In", value.GetType().ToString(), value.ToString() ); }
                try
                {
                    // No ReadOnly check surrounds this write, so it reaches COM even on a
                    // read-only wrapper.
                    ComRadSimpleGraphicsBag.HasNested = value;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.HasNested" ); }
            }
        }      

        /// <ReleaseNotes>
        /// Not tested.
        /// </ReleaseNotes>
        public bool IsNested
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.IsNested", this, 1 ); }
                bool bIsNested = false;
                try
                {
                    // Read straight from the COM property on each access; nothing is cached in the
                    // wrapper.
                    bIsNested = ComRadSimpleGraphicsBag.IsNested;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", bIsNested.GetType().ToString(), bIsNested.ToString() );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.IsNested" );
                }
                return bIsNested;
            }
            set
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.IsNested", this, 1 ); m_log.LogParameter( "In", value.GetType().ToString(), value.ToString() ); }
                try
                {
                    // As with HasNested, the value is written to COM whether or not ReadOnly is
                    // set.
                    ComRadSimpleGraphicsBag.IsNested = value;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.IsNested " ); }
            }
        }    

        /// <summary>
        /// Get/Sets the name of a feature's layer.
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.6.0
        /// </ReleaseNotes>
        public override string Layer
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Layer", this, 1 ); }
                // Starts as "" so a failed read that HandleRADError lets through returns that
                // value rather than null.
                string sLayer = "";
                try
                {
                    sLayer = ComRadSimpleGraphicsBag.Layer;
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", sLayer.GetType().ToString(), sLayer.ToString() );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.Layer" );
                }
                return sLayer;
            }
            set
            {
                // Read-only wrappers ignore the assignment: no COM write and no logging happen.
                if ( !ReadOnly )
                {
                    if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Layer", this, 1 ); m_log.LogParameter( "In", value.GetType().ToString(), value.ToString() ); }
                    try
                    {
                        ComRadSimpleGraphicsBag.Layer = value;
                    }
                    catch ( Exception x )
                    {


                        HandleRADError( x );
                    }
                    if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.Layer " ); }
                }
            }
        }

        /// <summary>
        /// Gets the name of the object.
        /// </summary>
        /// <param name="RecurseFlag">
        /// if true, it will get names for the nested objects.
        /// </param>
        /// <ReleaseNotes>
        /// Tested in v3.6.0
        /// </ReleaseNotes>
        public override string Name( bool RecurseFlag )
        {
            if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Name", this, 2 ); m_log.LogParameter( "In", RecurseFlag.GetType().ToString(), RecurseFlag.ToString() ); }

            string sName = "";
            try
            {
                // RecurseFlag is passed through unchanged to the COM get_Name.
                sName = ComRadSimpleGraphicsBag.get_Name(RecurseFlag);
            }
            catch ( Exception x )
            {

                HandleRADError( x );
            }
            if ( m_bIsLogging )
            {
                m_log.LogParameter( "Return", sName.GetType().ToString(), sName );
                m_log.LogFunctionEnd( "SimpleGraphicsBag.Name" );
            }
            return sName;
        }

        /// <summary>
        /// Returns range (or envelope) information of the objects.
        /// </summary>
        /// <ReleaseNotes>
        /// None tested in v3.6.3.0
        /// </ReleaseNotes>
        public override void Range( out double XMinimum, out double YMinimum,
                           out double XMaximum, out double YMaximum )
        {
            // The out parameters must be assigned before they are handed to COM by reference, and
            // these zeros are what the caller gets if the COM call fails and HandleRADError
            // returns.
            XMinimum = 0; YMinimum = 0; XMaximum = 0; YMaximum = 0;
            if( m_bIsLogging ){m_log.LogFunctionStart( "SimpleGraphicsBag.Range", this, 4 ); }
            try
            {
                // COM fills all four extents in one call, in the order minimum X, minimum Y,
                // maximum X, maximum Y.
                ComRadSimpleGraphicsBag.Range( ref XMinimum, ref YMinimum,
                                          ref XMaximum, ref YMaximum );
            }
            catch ( Exception x )
            {

                HandleRADError( x );
            }
            if ( m_bIsLogging )
            {
                m_log.LogParameter( "Out", XMinimum.GetType().ToString(), XMinimum.ToString() );
                m_log.LogParameter( "Out", YMinimum.GetType().ToString(), YMinimum.ToString() );
                m_log.LogParameter( "Out", XMaximum.GetType().ToString(), XMaximum.ToString() );
                m_log.LogParameter( "Out", YMaximum.GetType().ToString(), YMaximum.ToString() );
                m_log.LogFunctionEnd( "SimpleGraphicsBag.Range" );
            }
            return;
        }

        /// <summary>
        /// Remove all objects from the group
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.4
        /// </ReleaseNotes>
        public void RemoveFromGroup()
        {
            if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.RemoveFromGroup", this, 0 ); }

            try
            {
                // Calls COM with no arguments and runs regardless of ReadOnly, unlike
                // RemoveObjectsFromGroup.
                ComRadSimpleGraphicsBag.RemoveFromGroup();
            }
            catch ( Exception x )
            {

                HandleRADError( x );
            }
            if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.RemoveFromGroup" ); }
        }

        /// <summary>
        /// Remove selected objects from the group.
        /// </summary>
        public void RemoveObjectsFromGroup( Collection<DrawingObjectBase> ObjectCollection )
        {
            // When ReadOnly is set the call returns silently, with no logging and no COM call.
            if ( !ReadOnly )
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.RemoveObjectsFromGroup", this, ObjectCollection.Count ); }
                try
                {
                    // Uses the same marshalling as AddObjectsToGroup: members become their COM
                    // objects in iteration order, and the COM call receives the count and the
                    // array.
                    object[] oArr = new object[ObjectCollection.Count];
                    int i = 0;
                    foreach ( DrawingObjectBase rObj in ObjectCollection )
                    {
                        oArr[i++] = rObj.ComRadObject;
                        if ( m_bIsLogging ) { m_log.LogParameter( "In", rObj ); }
                    }
                    ComRadSimpleGraphicsBag.RemoveObjectsFromGroup( ObjectCollection.Count, oArr );
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }

                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.RemoveObjectsFromGroup" ); }
            }
        }

        /// <summary>
        /// Scale object by a factor.
        /// </summary>
        /// <ReleaseNotes>
        /// None tested in v3.6.2.0
        /// </ReleaseNotes>
        public void ScaleObject( double Factor )
        {
            // When ReadOnly is set nothing happens; otherwise Factor goes to COM as is, so zero or
            // negative values are left to the COM side.
            if ( !ReadOnly )
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.ScaleObject", this, 1 ); m_log.LogParameter( "In", Factor.GetType().ToString(), Factor.ToString() ); }
                try
                {
                    ComRadSimpleGraphicsBag.ScaleObject( Factor );
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.ScaleObject" ); }
            }
        }
        /// <summary>
        /// Gets the graphical style.
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.6.0
        /// </ReleaseNotes>
        public GroupStyle Style
        {
            get
            {
                GroupStyle gs = null;
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Style", this, 1 ); }
                try
                {
                    ObjectType myObjType = ObjectType.igGroup;
                    // As with AttributeSets, a new GroupStyle is built on every read from the same
                    // OID, persist key, document and group type; nothing is cached.
                    gs = new GroupStyle( OIDRoadmap, ComPersistKey, Document, myObjType );

                    if ( gs == null )
                    {
                        throw new RAD2dNullReturned("SimpleGraphicsBag.Style failed", m_log );
                    }
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", gs );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.Style" );
                }
                return gs;
            }
        }

        /// <summary>
        /// Returns object type.
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.6.0
        /// </ReleaseNotes>
        public override ObjectType Type
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Type", this, 1 ); }
                // igUnknownType is what callers see if the COM read fails and HandleRADError
                // returns.
                ObjectType iType = ObjectType.igUnknownType;
                try
                {
                    Interop.RAD2D.ObjectType igType;
                    igType = ComRadSimpleGraphicsBag.Type;

                    // Reports whatever type the COM object declares rather than a fixed group
                    // type.
                    iType = (ObjectType)igType;
                }
                catch ( Exception x )
                {


                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    m_log.LogParameter( "Return", iType.GetType().ToString(), iType.ToString() );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.Type" );
                }
                return iType;
            }

        }

        /// <summary>
        /// This method ungroups a group, nested post cell or SketchPhysical.
        /// </summary>
        /// <ReleaseNotes>
        /// None tested in v3.6.2.0
        /// </ReleaseNotes>
        public void Ungroup()
        {
            // When ReadOnly is set nothing happens; otherwise the COM bag ungroups itself with no
            // arguments.
            if ( !ReadOnly )
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.Ungroup", this, 0 ); }
                try
                {
                    ComRadSimpleGraphicsBag.Ungroup();
                }
                catch ( Exception x )
                {

                    HandleRADError( x );
                }
                if ( m_bIsLogging ) { m_log.LogFunctionEnd( "SimpleGraphicsBag.Ungroup" ); }
            }
        }

        /// <summary>
        /// Indexer for SimpleGraphicsBag
        /// </summary>
        /// <ReleaseNotes>
        /// Tested in v3.4
        /// </ReleaseNotes>
        /// <param name="index">index value is zero relative</param>
        public DrawingObjectBase this[ int index ]
        {
            get
            {
                if ( m_bIsLogging ) { m_log.LogFunctionStart( "SimpleGraphicsBag.this", this, 2 ); m_log.LogParameter( "In", index.GetType().ToString(), index.ToString() ); }
                // Negative indexes are rejected before the try, so this exception reaches the
                // caller directly instead of going through HandleRADError.
                if ( index < 0 )
                {
                    throw new RAD2dInvalidInput(
                        "SimpleGraphicsBag.this, Index should be >= 0", m_log );
                }
                DrawingObjectBase rObj = null;
                try
                {
                    // The wrapper index is zero-based and is shifted up by one for the COM bag,
                    // e.g. this[0] reads COM item 1 and this[Count - 1] reads COM item Count;
                    // indexes past the end are left to the COM call to reject.
                    object obj = ComRadSimpleGraphicsBag[( index + 1 )];

                    if ( null != obj )
                    {
                        // Turns the COM item into its cached wrapper, and treats a null from the
                        // cache as a failure.
                        rObj = GetObject( obj );
                        if ( rObj == null )
                        {
                            throw new RAD2dNullReturned("SimpleGraphicsBag.this failed", m_log );
                        }
                    }
                    else
                    {
                        // A null COM item raises this exception, which the catch below passes to
                        // HandleRADError like any COM error.
                        throw new Rad2dExpectedObjectIsNullException( "SimpleGraphicsBag.this[" + index.ToString() + "] failed to return a Boundary2d Object." );
                    }
                }
                catch ( Exception x )
                {


                    HandleRADError( x );
                }
                if ( m_bIsLogging )
                {
                    // Logs whether a wrapper was obtained before logging the returned value
                    // itself.
                    if ( null != rObj )
                    {
                        m_log.LogException( "\tOut : SimpleGraphicsBag.this" );
                        m_log.LogException( "\tSuccessfully obtained a object." );
                    }
                    else
                    {
                        m_log.LogException( "\tFailed to obtain a object." );
                    }
                    m_log.LogParameter( "Return", rObj );
                    m_log.LogFunctionEnd( "SimpleGraphicsBag.this" );
                }

                return rObj;
            }
        }

        /// <summary>
        /// Get enumerator for SimpleGraphicsBag
        /// </summary>
        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            // Each foreach gets a new enumerator over this bag with null skipping off, because the
            // constructor's optional flag keeps its false default.
            return new RemotableEnumerator<DrawingObjectBase,
                SimpleGraphicsBag>( this );
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same generic enumerator, so both paths share one
            // implementation.
            return GetEnumerator();
        }

        #endregion        
        
        #region IDisposable Members

        internal override void Dispose()
        {
            Dispose( true );
            // Finalization is suppressed after the explicit cleanup, so the destructor's
            // Dispose(false) does not run later.
            GC.SuppressFinalize( this );
        }

        protected override void Dispose( bool bDisposing )
        {
            if( !m_bDisposed )
            {
                // This class holds no managed resources of its own, so explicit and finalizer
                // disposal differ only in the flag passed to the base.
                if( bDisposing )
                {
                    // Dispose of managed resources
                }
                // The base cleanup runs before m_bDisposed is set; a second call sees the flag and
                // skips it.
                base.Dispose( bDisposing );
                m_bDisposed = true;
            }
        }

        #endregion

        #region Remotable Collections

        /// <summary>
        /// Walks a SimpleGraphicsBag through its indexer and Count. As a MarshalByRefObject it is
        /// handed across a remoting boundary by reference instead of being copied. Its position
        /// lives in m_Index, which starts at -1 before the first MoveNext, and every Current read
        /// goes back to the bag, so nothing is snapshotted.
        /// </summary>
        [SuppressMessage( "Microsoft.Naming",
                          "CA1720:IdentifiersShouldNotContainTypeNames",
                          MessageId = "int" ),
        SuppressMessage( "Microsoft.Naming",
                         "CA1709:IdentifiersShouldBeCasedCorrectly",
                         MessageId = "Int" )]
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
                MarshalByRefObject,   
                IEnumerator<TItemClass>
                where TItemClass : DrawingObjectBase
            where TItemCollectionClass : SimpleGraphicsBag
        {
            /// <summary>
            /// When true, MoveNext skips elements that the indexer returns as null; GetEnumerator
            /// never sets it.
            /// </summary>
            private Boolean m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position passed to the bag's indexer; -1 means before the first element.
            /// </summary>
            private Int32 m_Index;
            private TItemCollectionClass m_CollectionInstance;

            //Needed to ensure that the object lifetime is tied 
            //to that of the parent SimpleGraphicsBag.  
            //Otherwise, it defaults to 5 mins.  If the parent SimpleGraphicsBag gets closed 
            //(thereby releasing the underlying COM Object)
            //and Garbage Collection happened before evaluating this object,
            //the lifetime of this remotable object the remoting default of 5 mins
            //would cause us to 
            //throw exception when accessing this object even if the parent 
            //SimpleGraphicsBag object has not expired.
            public override Object InitializeLifetimeService()
            {
                // Under .NET Remoting, a null lease gives this remoted object an unlimited
                // lifetime.
                return null;
            }
            public RemotableEnumerator( TItemCollectionClass studColl, Boolean bCheckForNullEntity = false )
            {
                // -1 makes the first MoveNext land on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members

            public TItemClass Current
            {
                get
                {

                    // Fetches the element again through the bag's indexer on each read; before the
                    // first MoveNext this passes -1, which the indexer rejects with
                    // RAD2dInvalidInput, and unlike the non-generic Current no exception is
                    // translated here.
                    return ( TItemClass )( object )m_CollectionInstance[m_Index];
                }
            }

            #endregion

           
            #region IDisposable Members

            public void Dispose()
            {
                // Clears the position and only this enumerator's reference to the bag; the bag
                // itself is not disposed.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            #endregion

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is mapped to InvalidOperationException,
                        // the exception IEnumerator uses for an invalid position; errors from the
                        // bag's indexer pass through unchanged.
                        return ( TItemClass )( object )m_CollectionInstance[m_Index];
                    }
                    catch ( IndexOutOfRangeException )
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bHasNext = false;
                TItemClass collectionElement;

                //Empty SimpleGraphicsBag
                if ( m_CollectionInstance.Count == 0 )
                {
                    // Enumeration ends at once and m_Index is left as it was.
                    return bHasNext;
                }

                // Null-skipping path: advance, fetch, and stop at the first non-null element, with
                // the loop condition ending the scan once m_Index reaches Count.
                if ( m_bCheckForNullElement )
                {
                    collectionElement = default( TItemClass );
                    do
                    {
                        m_Index++;
                        collectionElement = ( TItemClass )( object )m_CollectionInstance[m_Index];

                        if ( collectionElement != default( TItemClass ) )
                        {
                            break;
                        }
                    }
                    //Index itself is less than total number stud count in Collection and is not negative
                    while ( ( m_Index >= 0 ) && ( m_Index < m_CollectionInstance.Count ) );
                    //We have found a good stud.
                    if ( collectionElement != default( TItemClass ) )
                    {
                        // True only if the scan stopped on a non-null element.
                        bHasNext = true;
                    }
                }
                else
                {
                    // Plain path: advance one step and report whether the new index lies in [0,
                    // Count); with Count 3 the calls give true at 0, 1 and 2 and false at 3, and
                    // Count is read from COM again on each call.
                    m_Index++;
                    //Index is less than total number stud count in Collection and is not negative
                    if ( ( m_Index >= 0 ) && ( m_Index < m_CollectionInstance.Count ) )
                    {
                        bHasNext = true;
                        return bHasNext;
                    } 
                }

                return bHasNext;
            }

            public void Reset()
            {
                // Rewinds to before the first element, so the next MoveNext reads index 0 again.
                m_Index = -1;
            }

            #endregion

            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    // Forwards to the public Current, so the generic interface does not translate
                    // exceptions either.
                    return Current;
                }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                // Forwards to the public Dispose, so disposing through the interface also clears
                // the bag reference.
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            bool IEnumerator.MoveNext()
            {
                // Forwards to the public MoveNext, so the null-skipping choice applies on both
                // paths.
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }

        #endregion
    }
}
