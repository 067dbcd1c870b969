/*
 * Turns each KnownFolder value into a folder path. Most values go straight to
 * Environment.GetFolderPath with the matching SpecialFolder. The rest are built by
 * GetProfileSubFolder, which joins a fixed subfolder name onto the user profile path. The class
 * has no fields, so every instance gives the same answers and GetPath can be called in any order.
 */
using System;
using System.IO;

namespace clsGetKnownFolder
{
    /// <summary>
    /// Members take the implicit numbers 0 to 23 in the order written, so inserting one in the
    /// middle renumbers every later member for any caller that stores or casts the number.
    /// </summary>
    public enum KnownFolder
    {
        Windows,
        System,
        SystemX86,
        Profile,
        ProgramFilesX86,
        ProgramFiles,
        ProgramData,
        AppData_Local,
        AppData_LocalLow,
        AppData_Roaming,
        Desktop,
        Documents,
        Contacts,
        Downloads,
        Favorites,
        Links,
        Music,
        Pictures,
        SavedGames,
        SavedSearches,
        Videos,
        Common_Desktop,
        Common_Documents,
        Common_Pictures
    }

    /// <summary>
    /// The path of a known folder of the current user or of all users. Folders that
    /// Environment.SpecialFolder has no name for (LocalLow, Contacts, Downloads, Links, Saved Games,
    /// Searches) are their default places under the user profile. A folder the system does not
    /// have comes back as "".
    /// </summary>
    public class KnownFolders
    {
        /// <summary>
        /// Answers by a single switch with no lookups beyond the one Environment or profile call
        /// each case makes.
        /// </summary>
        public string GetPath(KnownFolder dwKnownFolder)
        {
            // The default branch catches values cast from numbers outside the list, e.g.
            // (KnownFolder)99, and returns "".
            switch (dwKnownFolder)
            {
                case KnownFolder.Windows:
                    return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                case KnownFolder.System:
                    return Environment.GetFolderPath(Environment.SpecialFolder.System);
                case KnownFolder.SystemX86:
                    return Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
                case KnownFolder.Profile:
                    return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                case KnownFolder.ProgramFilesX86:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                case KnownFolder.ProgramFiles:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                case KnownFolder.ProgramData:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                case KnownFolder.AppData_Local:
                    return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                case KnownFolder.AppData_LocalLow:
                    return GetProfileSubFolder(Path.Combine("AppData", "LocalLow"));
                case KnownFolder.AppData_Roaming:
                    return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                case KnownFolder.Desktop:
                    // DesktopDirectory is the file system folder behind the desktop, not the
                    // virtual Desktop view.
                    return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                case KnownFolder.Documents:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                case KnownFolder.Contacts:
                    return GetProfileSubFolder("Contacts");
                case KnownFolder.Downloads:
                    return GetProfileSubFolder("Downloads");
                case KnownFolder.Favorites:
                    return Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                case KnownFolder.Links:
                    return GetProfileSubFolder("Links");
                case KnownFolder.Music:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                case KnownFolder.Pictures:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                case KnownFolder.SavedGames:
                    // The name with its space is the literal folder name joined under the profile.
                    return GetProfileSubFolder("Saved Games");
                case KnownFolder.SavedSearches:
                    return GetProfileSubFolder("Searches");
                case KnownFolder.Videos:
                    return Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                case KnownFolder.Common_Desktop:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                case KnownFolder.Common_Documents:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                case KnownFolder.Common_Pictures:
                    return Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the path from the profile path alone, without checking that the subfolder exists.
        /// </summary>
        private string GetProfileSubFolder(string szSubFolder)
        {
            string szProfile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Without this check Path.Combine("", "Downloads") would return the relative
            // "Downloads", which resolves against the current directory.
            if (szProfile.Length == 0)
            {
                return "";
            }
            return Path.Combine(szProfile, szSubFolder);
        }
    }
}
