/*
 * Stand-in for the native 2D drawing engine (see Engine.cs): the members the graphics core's
 * document and editing services call: selecting everything on the active sheet or a list of
 * elements, copying, cutting or deleting the selection through the engine's clipboard and pasting it onto a sheet. A paste places the
 * clipboard's elements again as a document's file lines place them (see EngineDocument.Load).
 */
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The elements last copied.</summary>
        internal List<EngineObject> Clipboard { get; } = new List<EngineObject>();
    }

    public partial class EngineSelectSet
    {
        /// <summary>Adds the elements of the document's active sheet that are not selected yet.</summary>
        public void AddAll()
        {
            foreach (EngineObject element in ((EngineSheet)Doc.ActiveSheet).Elements.ToList())
            {
                Add(element);
            }
        }

        /// <summary>Adds the first Count elements of the array given.</summary>
        public void AddObjects(object Objects, object Count)
        {
            foreach (object element in ((object[])Objects).Take(System.Convert.ToInt32(Count)))
            {
                Add(element);
            }
        }

        /// <summary>Puts the selected elements on the clipboard, in place of what it held.</summary>
        public void Copy()
        {
            App.Clipboard.Clear();
            App.Clipboard.AddRange(this.Cast<EngineObject>().Select(e => e.Self));
        }

        /// <summary>Copies the selected elements to the clipboard and deletes them.</summary>
        public void Cut()
        {
            Copy();
            Delete();
        }

        /// <summary>Takes the selected elements off their sheets and empties the selection.</summary>
        public void Delete()
        {
            foreach (EngineObject element in this.Cast<EngineObject>())
            {
                element.Self.OnSheet.Elements.Remove(element.Self);
            }
            RemoveAll();
        }
    }

    public partial class EngineSheet
    {
        /// <summary>Places a copy of each clipboard element on the sheet (a symbol under a name of its own, with the attribute sets of the one copied); gives back the new elements and their count.</summary>
        public void Paste(ref object oObjectCount, ref object outputObjectsPointer)
        {
            int before = Elements.Count;
            Doc.LoadElements(this, App.Clipboard.Select(e => e.ToString()));
            object[] pasted = Elements.Skip(before).ToArray<object>();
            for (int i = 0; i < pasted.Length; i++)
            {
                if (pasted[i] is EngineSymbol2d symbol)
                {
                    symbol.Name = null;
                    symbol.TakeAttributeSets((EngineSymbol2d)App.Clipboard[i]);
                }
            }
            oObjectCount = pasted.Length;
            outputObjectsPointer = pasted;
        }
    }

    public partial class EngineSymbol2d
    {
        /// <summary>Takes a fresh name and copies of the attribute sets of the symbol given.</summary>
        internal void TakeAttributeSets(EngineSymbol2d source)
        {
            Name = null;
            foreach (AttributeSet set in source.AttributeSets)
            {
                AttributeSet twin = m_oAttributeSets.Add(set.SetName);
                foreach (Attribute attribute in set)
                {
                    twin.Add(attribute.Name, attribute.AttributeType).Value = attribute.Value;
                }
            }
        }
    }
}
