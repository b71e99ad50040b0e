// Stands in for the MicroIO library's controls, which can't be had: plain Windows Forms controls
// with the members that DBManager's designer code sets.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MicroIO.Forms
{
    public delegate void Sub();
}

namespace MicroIO.Forms.Common
{
    public class MioBotao : Button
    {
        public enum Formatos { Texto }
        public enum Tipos { Medio }

        private Icon _Icone;

        public string CommandKey { get; set; }
        public bool DefaultButton { get; set; }
        public bool Enabled2 { get; set; }
        public Formatos Formato { get; set; }
        public string IconKey { get; set; }
        public bool IsTranslated { get; set; }
        public string ShortcutText { get; set; }
        public bool ShowShortcut { get; set; }
        public Tipos Tipo { get; set; }

        /// <summary>
        /// The icon is shown as the button's image.
        /// </summary>
        public Icon Icone
        {
            get { return _Icone; }
            set
            {
                _Icone = value;
                Image = value == null ? null : value.ToBitmap();
            }
        }
    }
}

namespace MicroIO.Forms.NewForms.CommonControls
{
    public class CGroupBox : GroupBox
    {
        public CGroupBox(IContainer container)
        {
            container.Add(this);
        }
    }

    public class CRadioButton : RadioButton
    {
        public CRadioButton(IContainer container)
        {
            container.Add(this);
        }
    }
}
