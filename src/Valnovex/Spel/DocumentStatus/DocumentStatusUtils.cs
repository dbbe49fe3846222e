/*
 * Works out a single edit status for a document by running three checks in a fixed order: a lock
 * held by someone else, a plant-level as-built folder lock, and read-only user rights; if none
 * applies, the document is writable. The constructor captures one connection and one common
 * business object, and every check goes through them. The document item is retrieved once with
 * item buffering off, then cached, so both per-document checks share that retrieval.
 */
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.PlantSettings;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.SpelItems;
using System;
using System.Security.Principal;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.DocumentStatus
{
    public enum DocumentStatusTypes
    {
        Writable = 0, AsBuildLocked = 1, AccessRigtsReadOnly = 2, LockedByUser = 3,
        // The name 093 compares a lock attempt's status with: a writable document.
        DOCUMENT_STATUS_UNLOCKED = Writable
    }

    public class DocumentStatusUtils
    {
        readonly IAppMgr _applicationManager;
        readonly IBOCommon _boCommon;
        readonly int _connectionId;
        ISPELItem _document;
        string _documentId;

        public DocumentStatusUtils()
        {
            _applicationManager = ApplicationManager.Factory.GetAppMgr();
            _connectionId = _applicationManager.ConnectionID;
            _boCommon = Valnovex.Spel.BO.Factory.BOFactory.OpenBO("ICommon", _connectionId);
        }

        private bool IsAsBuildLocked()
        {
            bool isAsBuildLocked = false;
            try
            {
                // True only when the active project is the plant itself, the connection has
                // projects, and the plant option equals "1"; a null data pile gives false.
                if (_boCommon.BODataPile != null && _boCommon.BODataPile.ActiveProject.ID == _boCommon.BODataPile.ThePlant.ID 
                    && ApplicationManager.Factory.GetConnection(_connectionId).HasProjects &&
                        PlantSetting.GetOptionSettings(OptionSettings.OPTS_Plant2DProjectAsBuiltFolderLock) == "1")
                {
                    isAsBuildLocked = true;
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return isAsBuildLocked;
        }

        public bool IsLockedByUser(string documentId, out string lockedBy)
        {
            lockedBy = string.Empty;
            var wi = WindowsIdentity.GetCurrent();
            // Matches the lock attribute's format: lower-cased account name, a space, then machine
            // name, so the same account on another machine counts as another holder.
            string currentUser = string.Format("{0} {1}", wi.Name, Environment.MachineName).ToLower();
            wi.Dispose();
            var doc = GetDocument(documentId);

            if (doc != null)
            {
                lockedBy = doc.Attributes["SP_LockedBy"].ValueAsString.ToLower();
            }

            // An empty attribute means no lock; if the current user holds it, this returns false
            // while lockedBy still holds the user's own string.
            if (!string.IsNullOrEmpty(lockedBy) && currentUser != lockedBy)
            {
                return true;
            }

            return false;
        }

        private bool IsUserRightsReadOnly(string docId)
        {
            bool isReadOnly = false;

            try
            {
                ISPELItem ister = GetDocument(docId);

                if (ister != null)
                {
                    var ip = ister.wrappedISPItem;

                    // Reuses the item when it already is an SPElectItem, otherwise wraps it so
                    // UserRightValue can be read.
                    var spItem = (ip is InteropSPELWrappers.SPElectItem ? (InteropSPELWrappers.SPElectItem)ip :
                        new InteropSPELWrappers.SPElectItemClass
                        {
                            WrappedSPItem = ip
                        });

                    var rv = spItem.UserRightValue;

                    if (rv == SPUserRightsValue.spUserRightReadOnly)
                    {
                        isReadOnly = true;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return isReadOnly;
        }

        /// <summary>
        /// Later calls with the same id return the cached item; a different id retrieves that
        /// document and replaces the cached item.
        /// </summary>
        private ISPELItem GetDocument(string id)
        {
            // Check if already retrieved.
            if (_document == null || _documentId != id)
            {
                // Retrieve once, with item buffering disabled
                var connection = Valnovex.Spel.ApplicationManager.Factory.GetConnection(_connectionId);
                // Saved so the connection's setting is restored even when retrieval throws.
                bool original = connection.UseItemsBuffer;
                try
                {
                    connection.UseItemsBuffer = false;
                    _document = _boCommon.RetrieveItem(id, true);
                    _documentId = id;
                }
                finally
                {
                    connection.UseItemsBuffer = original;
                }
            }

            return _document;
        }

        public DocumentStatusTypes GetDocumentStatus(string docId, out string description)
        {
            description = string.Empty;

            // Checked first so description names the lock holder.
            if (IsLockedByUser(docId, out description))
            {
                return DocumentStatusTypes.LockedByUser;
            }

            if (IsAsBuildLocked())
            {
                return DocumentStatusTypes.AsBuildLocked;
            }

            if (IsUserRightsReadOnly(docId))
            {
                return DocumentStatusTypes.AccessRigtsReadOnly;
            }

            return DocumentStatusTypes.Writable;
        }
    }
}
