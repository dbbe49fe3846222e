/*
 * Declares an internal class whose only member is an empty parameterless constructor, so creating
 * one has no effect and it carries no data or behavior.
 */
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
   /******************************************************************************
    * @class:             TextEditStub
    * @file:              TextEditStub.cs
    * @description:       This class is used as a replacement for TextEdit having a place-holder
    *                             functionality for POD support.
    *****************************************************************************/
   class TextEditStub
   {
       public TextEditStub()
        {
        }
    }
}
