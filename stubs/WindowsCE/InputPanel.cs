// Stand-in for Microsoft.WindowsCE.Forms.InputPanel (the Windows CE soft input panel).
// This host has no input methods, so InputMethods is empty and FormKeyboard uses its on-screen keyboard.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled { get; set; }

        public InputMethod CurrentInputMethod { get; set; }

        public InputMethod[] InputMethods
        {
            get { return new InputMethod[0]; }
        }
    }

    public class InputMethod
    {
        public string Name { get; private set; }
    }
}
