/*
 * Logging provider bound to a WPF Panel, which the constructor requires.
 */
using System;
using Bookvar.ObjectModel;
using System.Windows.Controls;
using Bookvar.Windows.Controls;
using Bookvar.Windows.Data;
using Bookvar;

namespace WriteSys
{
    class WindowLogProvider : ILogProvider
    {
        private readonly Panel panel;
        public WindowLogProvider(Panel panel)
        {
            // Rejecting null here means later code can rely on panel being set.
            if (panel == null) {
                throw new ArgumentNullException("panel");
            }

            this.panel = panel;
        }

        public void Log(string msg)
        {
        }
    }
}
