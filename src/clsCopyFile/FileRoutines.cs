using System;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using clsLog;
using System.ComponentModel;

namespace clsCopyFile
{
	/// <summary>
	/// Wraps Win32 CopyFileEx. Failures are logged and reported as false with a code rather than
	/// thrown.
	/// </summary>
	public sealed class FileRoutines
	{
		public FileRoutines()
		{
            // Default constructor.
		}

		//Callback delegate for the copy
		private delegate Int32 CopyProgressRoutine(
                                              Int64 totalFileSize,
                                              Int64 TotalBytesTransferred,
                                              Int64 streamSize,
                                              Int64 streamBytesTransferred,
                                              Int32 streamNumber,
                                              Int32 callbackReason,
                                              IntPtr sourceFile,
                                              IntPtr destinationFile,
                                              IntPtr data);

		//Private helper class.  This will store a reference to the user's
		//callback delegate, and the file locations.  When the Win32 CopyFileEx
		//function calls back to the CopyProgressHandler, it will pass in
		//an instance of HelperCallbackData so we can invoke the user's callback
		//and provide the needed information.
		private class CopyProgressData
		{
			private FileInfo _source;
			private FileInfo _destination;
			//This is where we store the user's callback, so we can
			//invoke it from our CopyProgressHandler
			private CopyFileCallback _callback;
			private object _state;
			
			public CopyProgressData(FileInfo source, FileInfo destination, CopyFileCallback callback, object state)
			{
                _source = source;
                _destination = destination;
                _callback = callback;
                _state = state;
			}

			/// <summary>
			/// CopyFileEx calls this during the copy. Only the overall size and bytes copied reach
			/// the user callback, and the per-stream values are dropped. The returned value goes
			/// back to CopyFileEx as its progress code: 0 continue, 1 cancel, 2 stop, 3 quiet.
			/// </summary>
			public Int32 CallbackHandler(
                                    Int64 totalFileSize,
                                    Int64 totalBytesTransferred, 
                                    Int64 streamSize, 
                                    Int64 streamBytesTransferred, 
                                    Int32 streamNumber, 
                                    Int32 callbackReason, 
                                    IntPtr sourceFile, 
                                    IntPtr destinationFile, 
                                    IntPtr data)
			{
                return (Int32)(_callback(_source, _destination, _state, totalFileSize, totalBytesTransferred));
			}
		}

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        private static extern bool CopyFileEx(
                                    String lpExistingFileName, 
                                    String lpNewFileName,
                                    CopyProgressRoutine lpProgressRoutine, 
                                    IntPtr lpData,
                                    ref Boolean pbCancel, 
                                    Int32 dwCopyFlags);


        public static bool CopyFile(FileInfo source, FileInfo destination, ref Int32 dwErrorCode)
        {
            // These overloads supply no options, no callback and no state.
            return (CopyFile(source, destination, CopyFileOptions.None, ref dwErrorCode));
        }

        public static bool CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, ref Int32 dwErrorCode)
        {
            return (CopyFile(source, destination, options, (CopyFileCallback)null, ref dwErrorCode));
        }

        public static bool CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback, ref Int32 dwErrorCode)
        {
            return (CopyFile(source, destination, options, callback, (object)null, ref dwErrorCode));
        }
		/// <summary>
		///     Copies a stream from source to destination.  Returns true if the
		///     file is successfully copied, false otherwise.  If false, then
		///     dwErrorCode holds the error code.
		/// </summary>
		/// <param name="source">The file to copy.</param>
		/// <param name="destination">The to create as a result of the copy.</param>
		/// <param name="options">Flags (from CopyFileOptions) that indicate if the destination 
		///     file should be overwritten if it already exists, or if the copy operation should
		///     be restartable (allowing you to resume a pending copy).</param>
		/// <param name="callback">A CopyFileCallback method to be invoked.</param>
		/// <param name="state">An arbitrary data structure that will be passed to the CopyFileCallback every time it is invoked.</param>
		/// <param name="dwErrorCode">Receives the error code when the copy fails.</param>
		public static bool CopyFile(FileInfo source, FileInfo destination, CopyFileOptions options, CopyFileCallback callback, Object state, ref Int32 dwErrorCode)
		{
            clsLog.main log = new clsLog.main();
            // Stays zero unless a failure sets a code. Argument errors leave it zero because they
            // are not Win32Exceptions.
            dwErrorCode = 0;

			try
			{
				//Null File Reference Check
				if (source == null)
				{
					// Caught below like any other error, so a null argument yields false rather
					// than an exception.
					throw new ArgumentNullException("source");
				}
				if (destination == null)
				{
					throw new ArgumentNullException("destination");
				}
				//The CopyFileOptions flags are defined as
				//   None = 0
				//   FailIfDestinationExists = 1
				//   Restartable = 2
				//   AllowDecryptedDestination = 8
				//Any other bit represents an invalid
				//operation on our part.
				if ((options & (
							  CopyFileOptions.None |
							  CopyFileOptions.FailIfDestinationExists |
							  CopyFileOptions.Restartable |
							  CopyFileOptions.AllowDecryptedDestination)) != options)
				{
					// Also caught below, so an unknown option bit yields false with code zero.
					throw new ArgumentOutOfRangeException("options");
				}

				//Demand a file IO read permission that we're allowed to read the file 
				//being copied from, and permission to write where it's being
				//copied to.  Although the native function does follow symbolic links,
				//.NET doesn't appear to implement this operation.  The worst 
				//case scenario is that we'll fail if their target is a symbolic
				//link (or any other type of reparse point). 
				new FileIOPermission(FileIOPermissionAccess.Read, source.FullName).Demand();
				new FileIOPermission(FileIOPermissionAccess.Write, destination.FullName).Demand();
				//CopyProgressData is a custom class we're using to store
				//important information that we'll use when the native version of
				//the CopyFileEx function calls back to our CopyProgressHandler;
				CopyProgressData passthroughData = 
					callback == null ? 
						null : 
						new CopyProgressData(source, destination, callback, state);
				Boolean cancel = false;
				// options is passed unchanged as dwCopyFlags, so the enum values must equal the
				// Win32 COPY_FILE_* flags.
				if (!CopyFileEx(source.FullName, 
							   destination.FullName, 
							   callback == null ? null : new CopyProgressRoutine(passthroughData.CallbackHandler), 
							   IntPtr.Zero,
							   ref cancel,
							   (Int32)options))
				{
                    // Read the last error before logging, which could otherwise replace it.
                    dwErrorCode = Marshal.GetLastWin32Error();
                    String ErrorText = String.Format("[Error] ErrorCode={0}  Copy File {1} to {2} Error happen", dwErrorCode, source.FullName, destination.FullName);
                    log.WriteLogFile(ErrorText, clsLog.main.LogType.Error);
                    return false;
				}
                return true;
			}
            catch (System.IO.PathTooLongException)
            {
                // A path that is too long reports the fixed code 111.
                dwErrorCode = 111;
                log.WriteLogFile("[Error] Too Long Path on CopyFile API.", clsLog.main.LogType.Error);
            }
			catch (Exception e)
			{
                // A Win32 error may arrive wrapped, so the inner exception is checked too.
                Win32Exception ev = e as Win32Exception;
                if (ev == null)
                    ev = e.InnerException as Win32Exception;
                if (ev != null)
                    dwErrorCode = ev.ErrorCode;
                // Null checks are needed because the null-argument exceptions land in this
                // handler.
                String szSourceName = (source == null) ? String.Empty : source.FullName;
                String szDestinationName = (destination == null) ? String.Empty : destination.FullName;
                String ErrorText = String.Format("[Error] Copy File {0} to {1} Error happen Error={2}", szSourceName, szDestinationName, e.Message);
                log.WriteLogFile(ErrorText, clsLog.main.LogType.Error);
			}
            return false;
		}
	}
}
