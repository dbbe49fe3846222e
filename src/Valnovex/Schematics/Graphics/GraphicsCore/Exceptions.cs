/*
 * Declares exception types that carry nothing beyond Exception's message and inner exception. Each
 * one derives directly from Exception and adds only three constructors: one with no arguments, one
 * with a message, and one with a message and an inner exception. None derives from another, so a
 * handler tells them apart by type alone, and catching one never catches a sibling. In
 * GraphicDocument, Get throws PropertyNotExistException and FileLockedException, Delete throws
 * FileLockedException, and Paste and Save throw DocumentReadOnlyException.
 */
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Unrelated to InvalidParameterException, so a handler for one of them lets the other through.
    /// </summary>
    public class ActionParamMissingException : Exception
    {
        /// <summary>
        /// The parameterless form leaves Message as Exception's default text; the same holds for
        /// every class below.
        /// </summary>
        public ActionParamMissingException() { }
        public ActionParamMissingException(string message) : base(message) { }
        /// <summary>
        /// Keeps the caught exception as InnerException, so a handler can walk back to the original
        /// failure.
        /// </summary>
        public ActionParamMissingException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// This type and AssociationOfNonAssociableGraphicsNotAllowedException share no base except
    /// Exception, so code that handles both must catch each one.
    /// </summary>
    public class AssociationNotAllowedException : Exception
    {
        public AssociationNotAllowedException() { }
        public AssociationNotAllowedException(string message) : base(message) { }
        public AssociationNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class AssociationOfNonAssociableGraphicsNotAllowedException : Exception
    {
        public AssociationOfNonAssociableGraphicsNotAllowedException() { }
        public AssociationOfNonAssociableGraphicsNotAllowedException(string message) : base(message) { }
        public AssociationOfNonAssociableGraphicsNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The copying, cut, deletion and grouping exceptions about internals are four separate types;
    /// catching one of them lets the other three pass.
    /// </summary>
    public class CopyingInternalsNotAllowedException : Exception
    {
        public CopyingInternalsNotAllowedException() { }
        public CopyingInternalsNotAllowedException(string message) : base(message) { }
        public CopyingInternalsNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The copy, cut and grouping variants for a label left out of its parent are also three
    /// unrelated types.
    /// </summary>
    public class CopyingLabelLeavingOutParentNotAllowedException : Exception
    {
        public CopyingLabelLeavingOutParentNotAllowedException() { }
        public CopyingLabelLeavingOutParentNotAllowedException(string message) : base(message) { }
        public CopyingLabelLeavingOutParentNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class CutOfInternalsNotAllowedException : Exception
    {
        public CutOfInternalsNotAllowedException() { }
        public CutOfInternalsNotAllowedException(string message) : base(message) { }
        public CutOfInternalsNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class CutOfLabelLeavingOutParentNotAllowedException : Exception
    {
        public CutOfLabelLeavingOutParentNotAllowedException() { }
        public CutOfLabelLeavingOutParentNotAllowedException(string message) : base(message) { }
        public CutOfLabelLeavingOutParentNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class DeletionOfInternalsNotAllowedException : Exception
    {
        public DeletionOfInternalsNotAllowedException() { }
        public DeletionOfInternalsNotAllowedException(string message) : base(message) { }
        public DeletionOfInternalsNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Carries no sheet or document data; a thrower that wants them in the text must put them in
    /// the message.
    /// </summary>
    public class DeletionOfLastSheetOnDocumentNotAllowedException : Exception
    {
        public DeletionOfLastSheetOnDocumentNotAllowedException() { }
        public DeletionOfLastSheetOnDocumentNotAllowedException(string message) : base(message) { }
        public DeletionOfLastSheetOnDocumentNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// GraphicDocument.Get does not use this type for a document whose ID is already among the
    /// application's children; it throws FileLockedException there.
    /// </summary>
    public class DocumentAlreadyOpenException : Exception
    {
        public DocumentAlreadyOpenException() { }
        public DocumentAlreadyOpenException(string message) : base(message) { }
        public DocumentAlreadyOpenException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class DocumentPrintException : Exception
    {
        public DocumentPrintException() { }
        public DocumentPrintException(string message) : base(message) { }
        public DocumentPrintException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Paste throws it with no message and Save with the FullFileName; Save rethrows it without
    /// logging, unlike the other exceptions it catches.
    /// </summary>
    public class DocumentReadOnlyException : Exception
    {
        public DocumentReadOnlyException() { }
        public DocumentReadOnlyException(string message) : base(message) { }
        public DocumentReadOnlyException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Does not derive from EmptySelectionException, so a catch for that type misses this one.
    /// </summary>
    public class EmptyGroupSelectionException : Exception
    {
        public EmptyGroupSelectionException() { }
        public EmptyGroupSelectionException(string message) : base(message) { }
        public EmptyGroupSelectionException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class EmptySelectionException : Exception
    {
        public EmptySelectionException() { }
        public EmptySelectionException(string message) : base(message) { }
        public EmptySelectionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Separate from FileLockedException; neither derives from the other.
    /// </summary>
    public class FileCloseException : Exception
    {
        public FileCloseException() { }
        public FileCloseException(string message) : base(message) { }
        public FileCloseException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Delete throws it with the document's Name, and Get with FullFileName, when the application's
    /// children still contain the document's ID; both log it before rethrowing.
    /// </summary>
    public class FileLockedException : Exception
    {
        public FileLockedException() { }
        public FileLockedException(string message) : base(message) { }
        public FileLockedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class GraphicConversionNotAllowedException : Exception
    {
        public GraphicConversionNotAllowedException() { }
        public GraphicConversionNotAllowedException(string message) : base(message) { }
        public GraphicConversionNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class GroupingInternalsNotAllowedException : Exception
    {
        public GroupingInternalsNotAllowedException() { }
        public GroupingInternalsNotAllowedException(string message) : base(message) { }
        public GroupingInternalsNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class GroupingLabelLeavingOutParentNotAllowedException : Exception
    {
        public GroupingLabelLeavingOutParentNotAllowedException() { }
        public GroupingLabelLeavingOutParentNotAllowedException(string message) : base(message) { }
        public GroupingLabelLeavingOutParentNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// This type and GroupingOnlyAGroupNotAllowedException stand apart from the grouping exceptions
    /// about internals and labels above.
    /// </summary>
    public class GroupingNestedGraphicNotAllowedException : Exception
    {
        public GroupingNestedGraphicNotAllowedException() { }
        public GroupingNestedGraphicNotAllowedException(string message) : base(message) { }
        public GroupingNestedGraphicNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class GroupingOnlyAGroupNotAllowedException : Exception
    {
        public GroupingOnlyAGroupNotAllowedException() { }
        public GroupingOnlyAGroupNotAllowedException(string message) : base(message) { }
        public GroupingOnlyAGroupNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class InvalidBindingTypeException : Exception
    {
        public InvalidBindingTypeException() { }
        public InvalidBindingTypeException(string message) : base(message) { }
        public InvalidBindingTypeException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Does not derive from ArgumentException, so a handler for that framework type does not catch
    /// it.
    /// </summary>
    public class InvalidParameterException : Exception
    {
        public InvalidParameterException() { }
        public InvalidParameterException(string message) : base(message) { }
        public InvalidParameterException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Not related to ArgumentNullException or NullReferenceException; only a catch for this type
    /// or for Exception handles it.
    /// </summary>
    public class NullValueException : Exception
    {
        public NullValueException() { }
        public NullValueException(string message) : base(message) { }
        public NullValueException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Get throws it with the text SPID when the document's SPID is null; an empty SPID passes that
    /// check.
    /// </summary>
    public class PropertyNotExistException : Exception
    {
        public PropertyNotExistException() { }
        public PropertyNotExistException(string message) : base(message) { }
        public PropertyNotExistException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Distinct from SymbolNotValidException, so a handler can react to each one separately.
    /// </summary>
    public class SymbolNotExistException : Exception
    {
        public SymbolNotExistException() { }
        public SymbolNotExistException(string message) : base(message) { }
        public SymbolNotExistException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class SymbolNotValidException : Exception
    {
        public SymbolNotValidException() { }
        public SymbolNotValidException(string message) : base(message) { }
        public SymbolNotValidException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Stands apart from the grouping exceptions; a catch for those lets this one through.
    /// </summary>
    public class UngroupingInternalGroupNotAllowedException : Exception
    {
        public UngroupingInternalGroupNotAllowedException() { }
        public UngroupingInternalGroupNotAllowedException(string message) : base(message) { }
        public UngroupingInternalGroupNotAllowedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
