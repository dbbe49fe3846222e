/*
 * Stand-in for the native 2D drawing engine (see Engine.cs): the members the graphics core's
 * document and editing services call: selecting everything on the active sheet or a list of
 * elements, and copying the selection to the engine's clipboard and pasting it onto a sheet. The clipboard holds the
 * elements as their file lines (see EngineDocument.Load).
 */
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The elements last copied, as the lines a document's file holds them in.</summary>
        internal List<string> Clipboard { get; } = new List<string>();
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
            App.Clipboard.AddRange(this.Cast<EngineObject>().Select(e => e.Self.ToString()));
        }
    }

    public partial class EngineSheet
    {
        /// <summary>Places a copy of each clipboard element on the sheet; gives back the new elements and their count.</summary>
        public void Paste(ref object oObjectCount, ref object outputObjectsPointer)
        {
            int before = Elements.Count;
            Doc.LoadElements(this, App.Clipboard);
            object[] pasted = Elements.Skip(before).ToArray<object>();
            oObjectCount = pasted.Length;
            outputObjectsPointer = pasted;
        }
    }
}
