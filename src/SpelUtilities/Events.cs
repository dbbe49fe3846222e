/*
 * Defines generic event arguments for property changes of a typed object.
 * BeforePropertyChangeEventArgs derives from CancelEventArgs, so a handler can set Cancel to veto
 * a change. A handler can also replace NewValue, the only property with a public setter, and a
 * raiser that reads both after the handlers run sees their decision. PropertyChangedEventArgs
 * reports a change and is read-only from outside. Both are filled once through their constructors,
 * and the generic arity keeps the second class apart from the non-generic System.ComponentModel
 * type of the same name.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SpelUtilities
{
    /// <summary>
    /// Klasa prezentująca argumenty związane z generowanymi zdarzeniami.
    /// </summary>
    /// <typeparam name="tObjectType">Typ obiektu, którego zmiana wywołała zdarzenie.</typeparam>
    public class BeforePropertyChangeEventArgs<tObjectType> : CancelEventArgs
    {
        /// <summary>
        /// Właściwość typu <typeparamref name="tObjectType"/>, zawierająca zmieniany obiekt.
        /// </summary>
        private tObjectType m_objChangingObject;
        /// <summary>
        /// Nazwa zmienianej właściwości.
        /// </summary>
        private string m_sPropertyName;
        /// <summary>
        /// Właściwość określająca nową wartość właściwości obiektu <see cref="m_objChangingObject"/>.
        /// </summary>
        private object m_objNewValue;
        /// <summary>
        /// Właściwość określająca starą wartość właściwości obiektu <see cref="m_objChangingObject"/>.
        /// </summary>
        private object m_objOldValue;
        /// <summary>
        /// Stays null unless the five-argument constructor receives a value.
        /// </summary>
        private object m_objAdditionalInfo = null;

        /// <summary>
        /// Zmieniany obiekt.
        /// </summary>
        /// <value>The changing object.</value>
        public tObjectType ChangingObject
        {
            get { return m_objChangingObject; }
            // Private setter: only the constructor assigns the changing object.
            private set { this.m_objChangingObject = value; }
        }

        /// <summary>
        /// Nazwa zmienianej właściwości.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return m_sPropertyName; }
            private set { this.m_sPropertyName = value; }
        }

        /// <summary>
        /// Właściwość określająca nową wartość właściwości.
        /// </summary>
        /// <value>The new value.</value>
        public object NewValue
        {
            get { return m_objNewValue; }
            // Public setter lets a handler substitute the proposed value; later handlers receive
            // the same arguments object and see the substituted value.
            set { this.m_objNewValue = value; }
        }

        /// <summary>
        /// Właściwość określająca starą wartość właściwości.
        /// </summary>
        /// <value>The old value.</value>
        public object OldValue
        {
            get { return m_objOldValue; }
            // Fixed at construction, so handlers can read the old value but not rewrite it.
            private set { this.m_objOldValue = value; }
        }

        /// <summary>
        /// Właściwość zawierająca dodatkowe informacje powiązane ze zdarzeniem.
        /// </summary>
        /// <value>The additional info.</value>
        public object AdditionalInfo
        {
            get { return m_objAdditionalInfo; }
            private set { this.m_objAdditionalInfo = value; }
        }



        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="BeforePropertyChangeEventArgs&lt;tObjectType&gt;"/>.
        /// </summary>
        /// <param name="objChangingObject">Właściwość typu <typeparamref name="tObjectType"/>, zawierająca zmieniany obiekt.</param>
        /// <param name="sPropertyName">Nazwa zmienianej właściwości.</param>
        /// <param name="objNewValue">Właściwość określająca nową wartość właściwości obiektu <paramref name="objChangingObject"/>.</param>
        /// <param name="objOldValue">Właściwość określająca starą wartość właściwości obiektu <paramref name="objChangingObject"/>.</param>
        /// <param name="objAdditionalInfo">Właściwość zawierająca obiekt, zawierający dodatkowe informacje.</param>
        public BeforePropertyChangeEventArgs(tObjectType objChangingObject, string sPropertyName,
            object objNewValue, object objOldValue, object objAdditionalInfo)
        {
            // Assigns through the property setters, which are the single write path; no argument
            // is checked, so nulls are stored as given.
            this.ChangingObject = objChangingObject;
            this.PropertyName = sPropertyName;
            // NewValue is set through the same public setter that handlers use later.
            this.NewValue = objNewValue;
            this.OldValue = objOldValue;
            this.AdditionalInfo = objAdditionalInfo;
        }

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="BeforePropertyChangeEventArgs&lt;tObjectType&gt;" />.
        /// </summary>
        /// <param name="objChangedObject">The obj changed object.</param>
        /// <param name="sPropertyName">Nazwa zmienianej właściwości.</param>
        /// <param name="objNewValue">Właściwość określająca nową wartość właściwości obiektu <paramref name="objChangedObject"/>.</param>
        /// <param name="objOldValue">Właściwość określająca starą wartość właściwości obiektu <paramref name="objChangedObject"/>.</param>
        public BeforePropertyChangeEventArgs(tObjectType objChangedObject, string sPropertyName,
            object objNewValue, object objOldValue)
            : this(objChangedObject, sPropertyName, objNewValue, objOldValue, null)
        {

        }
    }

    /// <summary>
    /// Obiekt <see cref="PropertyChangedEventArgs&lt;tObjectType&gt;"/> przekazywany jest przez program obsługi zdarzenia OnPropertyChanged.  
    /// </summary>
    /// <typeparam name="tObjectType">Typ obiektu, w którym zmieniono właściwość.</typeparam>
    public class PropertyChangedEventArgs<tObjectType> : EventArgs
    {
        /// <summary>
        /// Backing fields written once, by the constructor, through the private setters.
        /// </summary>
        private tObjectType m_objChangedObject;
        private string m_sPropertyName;
        private object m_objNewValue;
        /// <summary>
        /// Null unless the four-argument constructor receives a value.
        /// </summary>
        private object m_objAdditionalInfo = null;

        /// <summary>
        /// Gets or sets the obiekt, w którym zmieniono wartość właściwości.
        /// </summary>
        /// <value>The changed object.</value>
        public tObjectType ChangedObject
        {
            get { return m_objChangedObject; }
            // Private setter: the changed object is set only by the constructor.
            private set { this.m_objChangedObject = value; }
        }


        /// <summary>
        /// Gets or sets the name of the zmienianej właściwości obiektu
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName
        {
            get { return m_sPropertyName; }
            private set { this.m_sPropertyName = value; }
        }

        /// <summary>
        /// Gets or sets the nowa wartość właściwości obiektu.
        /// </summary>
        /// <value>The new value.</value>
        public object NewValue
        {
            get { return m_objNewValue; }
            // Unlike the before-change arguments, NewValue has a private setter here, so handlers
            // cannot alter it.
            private set { this.m_objNewValue = value; }
        }


        /// <summary>
        /// Gets or sets the additional info.
        /// </summary>
        /// <value>The additional info.</value>
        public object AdditionalInfo
        {
            get { return m_objAdditionalInfo; }
            private set { this.m_objAdditionalInfo = value; }
        }

        /// <summary>
        /// No argument is validated; a null name or value is stored unchanged.
        /// </summary>
        public PropertyChangedEventArgs(tObjectType objChangedObject, string sPropertyName, object objNewValue, object objAdditionalInfo)
        {
            this.ChangedObject = objChangedObject;
            this.PropertyName = sPropertyName;
            this.NewValue = objNewValue;
            this.AdditionalInfo = objAdditionalInfo;
        }

        /// <summary>
        /// Chains to the four-argument constructor with null additional info.
        /// </summary>
        public PropertyChangedEventArgs(tObjectType objChangedObject, string sPropertyName, object objNewValue)
            : this(objChangedObject, sPropertyName, objNewValue, null)
        {

        }
    }
}
