/*
 * Placeholder signatures for adding distance-dimension and tangent hints that return a Relation2d;
 * every body only throws NotImplementedException.
 */
using System;

namespace Valnovex.RAD2D.Stubs
{
    class Relations2dStub
    {
        /// <summary>
        /// Takes a keypoint index for both the second and third objects, while the tangent variant
        /// below takes one only for the third.
        /// </summary>
        public Valnovex.RAD2D.Interop.RAD2D.Relation2d AddDistanceDimensionHint (
            object Object1 ,  
            object Object2 ,
            int Obj2KeypointIndex ,  
            object Object3 ,  
            int Obj3KeypointIndex ,  
            bool SameSide ,  
            object guaranteed_ok ) { throw new NotImplementedException(); }
        public Valnovex.RAD2D.Interop.RAD2D.Relation2d AddTangentHint (
            object Object1 ,  
            object Object2 ,
            object Object3 ,  
            int Obj3KeypointIndex ,  
            bool SameSide ,  
            object guaranteed_ok ){ throw new NotImplementedException(); }
    }
}
