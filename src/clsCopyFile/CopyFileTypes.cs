using System;
using System.IO;

namespace clsCopyFile
{
    /// <summary>
    /// Passed unchanged to CopyFileEx as dwCopyFlags, so the values are the system's COPY_FILE_* flags.
    /// </summary>
    [Flags]
    public enum CopyFileOptions
    {
        None = 0,
        FailIfDestinationExists = 1,
        Restartable = 2,
        AllowDecryptedDestination = 8
    }

    /// <summary>
    /// The progress code handed back to CopyFileEx: PROGRESS_CONTINUE and PROGRESS_CANCEL.
    /// </summary>
    public enum CopyFileCallbackAction
    {
        Continue = 0,
        Cancel = 1
    }

    /// <summary>
    /// Called by FileRoutines.CopyFile during the copy with the overall size and the bytes copied so far.
    /// </summary>
    public delegate CopyFileCallbackAction CopyFileCallback(FileInfo source, FileInfo destination, object state, long totalFileSize, long totalBytesTransferred);
}
