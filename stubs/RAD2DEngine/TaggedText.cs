/*
 * Stand-in for the native 2D drawing engine: tagged text, the named text streams in named storages
 * of a drawing file, reached through the application: SetTaggedTxtFileName names the file, the
 * other calls read and write its streams, CompleteTaggedTxt ends the access. The stand-in keeps
 * them in memory by the file's full path (its documents are plain text files, Engine.cs); a
 * document's RefreshTaggedText has nothing to redraw.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_oTaggedTxt = new Dictionary<string, Dictionary<string, string>>();
        private string m_sTaggedTxtFileName;

        /// <summary>The streams of a storage of the file named last.</summary>
        private Dictionary<string, string> TaggedTxtStorage(string strStgName)
        {
            string key = m_sTaggedTxtFileName + "|" + strStgName;
            Dictionary<string, string> streams;
            if (!m_oTaggedTxt.TryGetValue(key, out streams))
            {
                m_oTaggedTxt[key] = streams = new Dictionary<string, string>();
            }
            return streams;
        }

        public void SetTaggedTxtFileName(string strRADFileName)
        {
            m_sTaggedTxtFileName = Path.GetFullPath(strRADFileName);
        }

        public void CompleteTaggedTxt(int blnSaveChanges)
        {
            m_sTaggedTxtFileName = null;
        }

        public string GetTaggedTxtData(string strStgName, string strStreamName)
        {
            string data;
            return TaggedTxtStorage(strStgName).TryGetValue(strStreamName, out data) ? data : null;
        }

        public void SetTaggedTxtData(string strStgName, string strStreamName, string strData)
        {
            TaggedTxtStorage(strStgName)[strStreamName] = strData;
        }

        public void RemoveTaggedTxtData(string strStgName, string strStreamName)
        {
            TaggedTxtStorage(strStgName).Remove(strStreamName);
        }

        public object GetTaggedTxtStreamNames(string strStgName, ref object storageName)
        {
            string[] names = TaggedTxtStorage(strStgName).Keys.ToArray();
            storageName = names.Length;
            return names;
        }
    }

    public partial class EngineDocument
    {
        public void RefreshTaggedText() { }
    }
}
