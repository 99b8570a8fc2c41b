/*
 * Looks up the command Windows uses to open a file extension. It reads the extension key's default
 * value under HKEY_CLASSES_ROOT to get the file type name, then reads that type's
 * shell\open\command default value. A missing key or value yields false.
 */
using Microsoft.Win32;

namespace DotNet.Common
{
    public static class ShellOpenCommand
    {
        public static bool ReadCommandPath(string fileExt, out string commandPath)
        {
            commandPath = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(fileExt))
                {
                    return false;
                }

                // fileExt needs its leading dot, as Path.GetExtension returns it, e.g. ".txt". A
                // missing key gives null, and the resulting exception is caught below.
                RegistryKey rKey = Registry.ClassesRoot.OpenSubKey(fileExt);
                string defaultPath = (string)rKey.GetValue(string.Empty);
                rKey.Close();
                if (string.IsNullOrEmpty(defaultPath))
                {
                    return false;
                }

                rKey = Registry.ClassesRoot.OpenSubKey(defaultPath + @"\shell\open\command");
                commandPath = (string)rKey.GetValue(string.Empty);
                rKey.Close();
                // The command is returned raw, still containing placeholders such as %1 and %*.
                return !string.IsNullOrEmpty(commandPath);
            }
            catch
            {
            }

            return false;
        }
    }
}
