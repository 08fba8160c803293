using Raltanex.DeepSound.Common.Types;
using Raltanex.DeepSound.ConverterModule.Logic;
using Raltanex.DeepSound.ConverterModule.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Raltanex.DeepSound.ConverterModule
{
    /// <summary>
    /// converting module
    /// </summary>
    public class ConverterDeepSoundModule : DeepSoundModule
    {
        /// <summary>
        /// Holds the dialog from the most recent LoadModule call, disposed once it closes, and is replaced on each call.
        /// </summary>
        ConverterForm form;

        /// <summary>
        /// gets the image to show on buttons
        /// </summary>
        public override Image ButtonIcon
        {
            get
            {
                return Resources.Convert;
            }
        }

        /// <summary>
        /// gets the button text
        /// </summary>
        public override string ButtonText
        {
            get
            {
                return Resources.T010;
            }
        }

        /// <summary>
        /// gets the tool tip text
        /// </summary>
        public override string ToolTipText
        {
            get
            {
                return Resources.T011;
            }
        }

        /// <summary>
        /// Gets the keys witch activate the plugin
        /// </summary>
        public override Keys ShortCutKey
        {
            get
            {
                // Pressing F6 activates the module the same way the toolbar button does.
                return Keys.F6;
            }
        }

        /// <summary>
        /// loads a plugin
        /// </summary>
        public override void LoadModule(ModuleInput input)
        {
            // A new dialog is built on every load, so each opening starts from the given input.
            form = new ConverterForm(input);
            // Shown modally with the main window as owner, so this call does not return until the
            // dialog closes.
            form.ShowDialog(input.MainForm.WinForm);
            form.Dispose();
        }
    }
}
