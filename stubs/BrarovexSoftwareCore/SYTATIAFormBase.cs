// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: the base class of the program's forms.
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    public class SYTATIAFormBase : Form
    {
    }
}
