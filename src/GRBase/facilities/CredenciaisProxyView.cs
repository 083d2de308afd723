/*
 * Builds a dialog that asks for a name and a masked password in a top-down panel. OK, which is
 * also the accept button so Enter triggers it, copies both fields into ViewModel and then calls
 * Confirma. Cancel closes with DialogResult.Cancel and leaves ViewModel as it was.
 */
using System.Windows.Forms;

namespace GRBase.facilities
{
    public class CredenciaisProxyView : Form
    {
        public class Modelo
        {
            public string Nome, Senha;
        }

        public Modelo ViewModel;

        public CredenciaisProxyView(string titulo = "Credenciais do proxy", string confirma = "OK")
        {
            var nome = new TextBox();
            var senha = new TextBox { UseSystemPasswordChar = true };
            var ok = new Button { Text = confirma };
            // ViewModel is filled before Confirma runs, so an override can read it.
            ok.Click += delegate { ViewModel = new Modelo { Nome = nome.Text, Senha = senha.Text }; Confirma(); };
            Text = titulo;
            AcceptButton = ok;
            Controls.Add(new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                Dock = DockStyle.Fill,
                Controls = { new Label { Text = "Nome" }, nome, new Label { Text = "Senha" }, senha, ok, new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel } }
            });
        }

        protected virtual void Confirma() => DialogResult = DialogResult.OK;
    }
}
