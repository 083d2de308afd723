/*
 * Reuses the credentials dialog as a login whose confirmation checks the pair with the web service
 * under a wait cursor. Only a positive answer closes the dialog with OK. A rejected pair or an
 * exception shows a message and leaves it open.
 */
using System;
using System.Windows.Forms;
using Facilities.classes;
using WebserviceClients.Services;

namespace GRPrincipal.Views
{
    public class FLogin : GRBase.facilities.CredenciaisProxyView
    {
        public FLogin() : base("Login", "Entrar") { }

        protected override void Confirma()
        {
            CursorFacilities.showWait();
            try
            {
                if (Autenticacao.Autentica(ViewModel.Nome, ViewModel.Senha))
                    DialogResult = DialogResult.OK;
                else
                    MessageBox.Show("Usuário ou senha inválidos.");
            }
            catch (Exception e)
            {
                MessageFacilities.ShowException(e);
            }
            // Reached on every path, because any exception is caught above.
            CursorFacilities.showDefault();
        }
    }
}
