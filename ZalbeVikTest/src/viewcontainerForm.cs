/*
 * A fixed-size window that fills itself with one containerViewUserControl and passes it the stored
 * document and its type only when Load fires. The document is therefore parsed when the form is
 * first shown, not when it is constructed.
 */
using System;
using System.Windows.Forms;
using Pelteza.Container.View;

namespace ZalbeVikTest
{
	/// <summary>
	/// Окно просмотра документа: показывает контейнер cms типа type (0 - подписанный, 1 - зашифрованный)
	/// </summary>
	public class viewcontainerForm : System.Windows.Forms.Form
	{
		private string _cms;
		private int _type;
		private containerViewUserControl containerView;

		public viewcontainerForm(string cms, int type)
		{
			_cms = cms;
			_type = type;
			containerView = new containerViewUserControl();
			containerView.Dock = DockStyle.Fill;
			Controls.Add(containerView);
			ClientSize = new System.Drawing.Size(800, 560);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Просмотр документа";
			Load += new System.EventHandler(viewcontainerForm_Load);
		}

		private void viewcontainerForm_Load(object sender, System.EventArgs e)
		{
			containerView.View(_cms, _type);
		}
	}
}
