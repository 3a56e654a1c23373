// Replacement for the client's shared UI library: the dialogs that export the stored preferences
// to a file and import them from one.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using com.ibm.team.foundation.core.explorer.preferences;
using com.ibm.team.foundation.ui.dialogs;

namespace com.ibm.team.foundation.ui.explorer.preferences
{
    public abstract class PreferencesFileDialog : RTCDialog
    {
        private readonly TextBox pathBox = new TextBox { MinWidth = 360 };

        protected PreferencesFileDialog(DependencyObject parent, string title, string prompt)
            : base(parent, title)
        {
            SetContent(new TextBlock { Text = prompt, Margin = new Thickness(0, 0, 0, 4) }, pathBox);
        }

        protected abstract void Transfer(string path);

        public override void PerformAction()
        {
            if (string.IsNullOrWhiteSpace(pathBox.Text))
            {
                ShowError("Enter the path of the preferences file.");
                return;
            }
            try
            {
                Transfer(pathBox.Text.Trim());
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                ShowError(ex.Message);
                return;
            }
            base.PerformAction();
        }
    }

    public class ExportPreferences : PreferencesFileDialog
    {
        public ExportPreferences(DependencyObject parent)
            : base(parent, "Export Preferences", "Export the preferences to this file:")
        {
        }

        protected override void Transfer(string path)
        {
            RTCShellPreferencesManager.DefaultInstance.ExportPreferences(path);
        }
    }

    public class ImportPreferences : PreferencesFileDialog
    {
        public ImportPreferences(DependencyObject parent)
            : base(parent, "Import Preferences", "Import the preferences from this file:")
        {
        }

        protected override void Transfer(string path)
        {
            RTCShellPreferencesManager.DefaultInstance.ImportPreferences(path);
        }
    }
}
