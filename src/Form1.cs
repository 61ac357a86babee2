using System.Windows.Forms;
using System.Resources;

namespace KGBArchiver2net
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Never null, so code reading it needs no null check; Main overwrites it with the
		/// command-line arguments.
		/// </summary>
		public string[] args = new string[0];
		/// <summary>
		/// Main sets this when reading the saved settings failed.
		/// </summary>
		public bool firstrun;

		public Form1() {
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
		}
	}
}
