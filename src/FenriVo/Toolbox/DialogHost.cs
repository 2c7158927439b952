using System.Windows.Forms;

namespace FenriVo.Toolbox
{
    /// <summary>
    /// Asks the user through message boxes owned by the window it was made for.
    /// </summary>
    public class DialogHost<T> where T : Form
    {
        private readonly T owner;

        public DialogHost(T Owner)
        {
            owner = Owner;
        }

        public DialogResult YesNo(string Text)
        {
            return MessageBox.Show(owner, Text, owner.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public DialogResult OK(string Text)
        {
            return MessageBox.Show(owner, Text, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
