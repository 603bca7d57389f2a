/*
 * Reads the argument after the first case-insensitive --package flag as the package path, then
 * creates, registers and shows the main window with it.
 */
using System;
using System.Windows;
namespace ScumAssist.Installer;

public partial class App : Application
{
    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        string? packagePath = null;
        for (var i = 0; i < e.Args.Length; i++)
        {
            if (string.Equals(e.Args[i], "--package", StringComparison.OrdinalIgnoreCase))
            {
                // A trailing --package with no value leaves the path null.
                if (i + 1 >= e.Args.Length)
                {
                    break;
                }
                packagePath = e.Args[i + 1];
                break;
            }
        }

        var window = new MainWindow(packagePath);
        MainWindow = window;
        window.Show();
    }
}
