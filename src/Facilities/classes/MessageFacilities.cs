/*
 * Shows an exception's message in an error box with a fixed title and one OK button.
 */
using System;
using System.Windows.Forms;

namespace Facilities.classes
{
    public static class MessageFacilities
    {
        public static void ShowException(Exception e) => MessageBox.Show(e.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
