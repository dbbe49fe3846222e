/*
 * Adds a parameterless constructor that only builds the form's controls and loads no pattern or
 * document.
 */
using System.Windows.Forms;
using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.MacroControls.JControls;

namespace Valnovex.RAD2D.Components.LSControl
{
    public partial class frmLPProps : Form
    {
        public frmLPProps()
        {
            InitializeComponent();
        }
      
    }
}
