// Stand-in for Microsoft.WindowsCE.Forms' soft input panel: there is no panel here to open, and
// the input methods are the value names of HKLM\ControlPanel\Sip\InputMethods.
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        private bool enabled;

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The panel's place at the bottom of a 240x320 screen.
        /// </summary>
        public Rectangle Bounds
        {
            get { return new Rectangle(0, 240, 240, 80); }
        }

        public List<InputMethod> InputMethods
        {
            get
            {
                List<InputMethod> methods = new List<InputMethod>();
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"ControlPanel\Sip\InputMethods");
                if (key != null)
                {
                    foreach (string name in key.GetValueNames())
                        methods.Add(new InputMethod(name));
                    key.Close();
                }
                return methods;
            }
        }
    }

    public class InputMethod
    {
        public InputMethod(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
