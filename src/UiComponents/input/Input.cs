/*
 * Shows a modal InputForm and returns its text after it closes; the form is disposed after the
 * text is read.
 */
namespace Gebaerdenschule.UiComponents.input {
    using System;
    using System.Windows.Forms;

    internal static class Input {
        public static String getInput(String text, bool passwordMode) {
            using (InputForm input = new InputForm(text, passwordMode)) {
                input.ShowDialog();
                return input.getText();
            }
        }
    }
}
