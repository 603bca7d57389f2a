/*
 * A window that installs a zip package into a folder the user picks: the constructor records the
 * package path, Browse fills the folder box, and Install extracts the package into whatever the
 * box holds.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Interop;

namespace ScumAssist.Installer;

public partial class MainWindow : Window
{
    /// <summary>
    /// Null when no package was given; Install then stops before reading the folder.
    /// </summary>
    private readonly string? _packagePath;

    public MainWindow(string? packagePath)
    {
        InitializeComponent();
        _packagePath = packagePath;
        PackageText.Text = packagePath is null ? "No package given." : $"Package: {packagePath}";
    }

    private void Browse_Click(object sender, RoutedEventArgs e)
    {
        // The current box text is passed as the picker's starting folder, and a null result leaves
        // the box unchanged.
        var folder = FolderPicker.PickFolder("Choose the install folder", FolderBox.Text, new WindowInteropHelper(this).Handle);
        if (folder is not null)
        {
            FolderBox.Text = folder;
        }
    }

    /// <summary>
    /// Extracts the package zip into the folder, overwriting files already there. A read or access
    /// failure shows its message in the status line.
    /// </summary>
    private void Install_Click(object sender, RoutedEventArgs e)
    {
        if (_packagePath is null)
        {
            StatusText.Text = "No package to install.";
            return;
        }
        var folder = FolderBox.Text;
        if (string.IsNullOrWhiteSpace(folder))
        {
            StatusText.Text = "Choose an install folder.";
            return;
        }
        try
        {
            // Exceptions other than the three caught below propagate out of the handler.
            ZipFile.ExtractToDirectory(_packagePath, folder, overwriteFiles: true);
            StatusText.Text = $"Installed to {folder}.";
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            StatusText.Text = ex.Message;
        }
    }
}
