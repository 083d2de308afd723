/*
 * Shows a form announcing a new version. Its button applies the ClickOnce update, asks Windows
 * Forms to restart the application and then ends the process with exit code 0.
 */
using System;
using System.Deployment.Application;
using System.Windows.Forms;

namespace GRPrincipal.Views
{
    public class AtualizacaoDeVersaoView : Form
    {
        public AtualizacaoDeVersaoView()
        {
            Text = "Atualização";
            var atualizar = new Button { Text = "Atualizar", Dock = DockStyle.Bottom };
            atualizar.Click += delegate { ApplicationDeployment.CurrentDeployment.Update(); Application.Restart(); Environment.Exit(0); };
            Controls.AddRange(new Control[] { new Label { Text = "Uma nova versão está disponível.", Dock = DockStyle.Fill }, atualizar });
        }
    }
}
