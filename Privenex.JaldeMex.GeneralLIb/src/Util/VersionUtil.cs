/*
 * Helpers for four-part version strings. They compare and parse them with System.Version, read a
 * file's version through FileVersionInfo with a regex check and a numeric fallback, and list every
 * version up to given limits. ExtractVersion calls ValidVersionNumber to choose between the
 * FileVersion string and the numeric parts.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class VersionUtil
    {
        public static int CompareVersions(string V1, string V2)
        {
            // The comparison is numeric per part: "1.10" is greater than "1.2", and "1.2" is less
            // than "1.2.0" because a missing part counts below zero. Text that isn't a version
            // throws.
            var Version1 = new System.Version(V1);
            var Version2 = new System.Version(V2);
            
            return Version1.CompareTo(Version2);
        }

        public static System.Version AsVersion(this string Me)
        {
            return new System.Version(Me);
        }

        public static string ExtractVersion(string FilePath, out string ErrorMessage, 
            string VersionRegex = "[0-9]{1}.[0-9]{1}.[0-9]{1}.[0-9]{1}")
        {
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(FilePath);
            var FileMajorMinorPatchRev = $"{fileVersionInfo.FileMajorPart}.{fileVersionInfo.FileMinorPart}." +
                $"{fileVersionInfo.FileBuildPart}.{fileVersionInfo.FilePrivatePart}";

            var ProductVersion = fileVersionInfo.FileVersion;

            return ValidVersionNumber(ProductVersion, out ErrorMessage, VersionRegex) ? 
                    ProductVersion : FileMajorMinorPatchRev;

        }

        public static string CurrentAssemblyVersion()
        {
            var assembly = Assembly.GetCallingAssembly();
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);

            return fvi.FileVersion;
        }

        public static string ExtractVersion(string FilePath, string VersionRegex = "[0-9]{1}.[0-9]{1}.[0-9]{1}.[0-9]{1}")
        {
            string Err;
            return ExtractVersion(FilePath, out Err, VersionRegex);
        }

        public static bool ValidVersionNumber(string VersionNumber, out string ErrorMessage, 
            string VersionRegex = "[0-9]{1}.[0-9]{1}.[0-9]{1}.[0-9]{1}")
        {
            ErrorMessage = null;

            if (string.IsNullOrWhiteSpace(VersionNumber) || !Regex.IsMatch(VersionNumber, VersionRegex))
            {
                ErrorMessage = "Invalid version number. Accepted format: " + VersionRegex;
                return false;
            }

            return true;
        }

        public static IEnumerable<string> GenerateVersionNumbers(int MajorLimit = 10, 
            int MinorLimit = 9, int PatchLimit = 9, int RevisionLimit = 9)
        {
            var Versions = new List<string>();

            for(var Major =0; Major <= MajorLimit; Major++)
            {
                for (var Minor = 0; Minor <= MinorLimit; Minor++)
                {
                    for (var Patch = 0; Patch <= PatchLimit; Patch++)
                    {
                        for (var Rev = 0; Rev <= RevisionLimit; Rev++)
                        {
                            Versions.Add($"{Major}.{Minor}.{Patch}.{Rev}");
                        }
                    }
                }
            }

            return Versions;
        }
    }
}
