/*
 * Lets the user pick one folder and returns its path, or null on cancel or a blank name; a nonzero
 * handle that maps to a WPF window owns the dialog, otherwise it opens unowned.
 */
using System.IO;
using Microsoft.Win32;

namespace ScumAssist.Installer;

/// <summary>
/// 用 Microsoft.Win32.OpenFolderDialog 选择文件夹.
/// </summary>
internal static class FolderPicker
{
    public static string? PickFolder(string title, string? initialDirectory, nint owner)
    {
        var dialog = new OpenFolderDialog
        {
            Title = title,
            Multiselect = false
        };
        // An initial directory is used only if it exists on disk.
        if (!string.IsNullOrWhiteSpace(initialDirectory) && Directory.Exists(initialDirectory))
        {
            dialog.InitialDirectory = initialDirectory;
        }

        System.Windows.Window? ownerWindow = owner != nint.Zero
            ? System.Windows.Interop.HwndSource.FromHwnd(owner)?.RootVisual as System.Windows.Window
            : null;

        var result = ownerWindow is not null ? dialog.ShowDialog(ownerWindow) : dialog.ShowDialog();
        if (result != true || string.IsNullOrWhiteSpace(dialog.FolderName))
        {
            return null;
        }
        return dialog.FolderName;
    }
}
