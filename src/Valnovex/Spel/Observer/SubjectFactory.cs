/*
 * Hands out the shared Subject to .NET and COM callers. Subjects live in a static string-keyed
 * table that is created lazily on first use. The public GetSubject always asks for the fixed key
 * "SPEL", so every factory instance returns the same Subject and the same registrations, in .NET
 * or through COM.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Valnovex.Spel.Observer
{
    [ComVisible( true ), Guid( "83948426-BE11-4d75-98A6-2860824F3923" ),
    ClassInterface( ClassInterfaceType.None )]
    public class SubjectFactory : Com.ISubjectFactory
    {
        /// <summary>
        /// Static, so it is shared by all factory instances; it stays null until Initialize runs,
        /// either directly or from the first GetSubject call.
        /// </summary>
        static Dictionary<string, ISubject>  _Subjects;
        // <summary>
        // Gets Subject. Should be used from DotNET/COM Environment.
        // </summary>
        // <returns>Subject Object.</returns>
        Com.ISubject Com.ISubjectFactory.GetSubject()
        {
            // Subject implements Com.ISubject, so this cast yields the same object that .NET
            // callers receive.
            return GetSubject() as Com.ISubject;
        }
        
        // <summary>
        // Initialize
        // </summary>
        public static void Initialize()
        {
            // Calling this again replaces the table: later GetSubject calls create a new Subject,
            // while callers holding the old one keep its registrations.
            _Subjects = new Dictionary<string,ISubject>();
        }
        
        // <summary>
        // Gets subject.
        // </summary>
        // <returns>ISubject Object.</returns>
        public ISubject GetSubject()
        {
            string key = "SPEL";
            return GetSubject( key );
        }
        
        // <summary>
        // Gets subject.
        // </summary>
        // <param name="key">type of the subject.</param>
        // <returns>ISubject Object.</returns>
        private ISubject GetSubject( string key )
        {
            if ( string.IsNullOrEmpty( key ) )
            {
                throw new ArgumentException( "key is null or empty.", "key" );
            }
            if ( null == _Subjects )
            {
                Initialize();
            }

            ISubject subject = null;
            if ( !_Subjects.TryGetValue( key, out subject ) )
            {
                subject = new Subject();
                _Subjects.Add( key, subject );
            }
            return subject;
        }
    }
}
