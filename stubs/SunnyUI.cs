// Stand-in for the SunnyUI control library, which no registry here serves. Each class is the plain
// Windows Forms control it is named after, with nothing of its own: the program only calls inherited members.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
