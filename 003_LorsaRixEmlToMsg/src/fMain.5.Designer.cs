using System.Windows.Forms;

namespace LorsaRix.EmlToMsg
{
    public partial class fMain : Form
    {
    }
}
