// Stand-in for Burkovsky.Controls, an actions library that no package registry serves: only the
// members this program calls. An Action carries a command's text and enabled state; the provider
// binds menu items and toolbar buttons to it, so a click raises the action's Execute and the item
// shows the action's Text and follows its Enabled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Burkovsky.Controls
{
    public class Action : Component
    {
        private string text;
        private bool enabled = true;

        public event EventHandler Execute;

        internal event EventHandler Changed;

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        internal void DoExecute()
        {
            if (Execute != null)
            {
                Execute(this, EventArgs.Empty);
            }
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class ActionListProviderBasic : Component, ISupportInitialize
    {
        private readonly List<Action> actions = new List<Action>();

        public ActionListProviderBasic(IContainer container)
        {
            container.Add(this);
        }

        public List<Action> Actions
        {
            get { return actions; }
        }

        /// <summary>
        /// Binds the item to the action; a null action leaves the item unbound.
        /// </summary>
        public void SetAction(ToolStripItem item, Action action)
        {
            if (action == null)
            {
                return;
            }
            item.Click += delegate { action.DoExecute(); };
            action.Changed += delegate { Show(item, action); };
            Show(item, action);
        }

        private static void Show(ToolStripItem item, Action action)
        {
            item.Text = action.Text;
            item.Enabled = action.Enabled;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
