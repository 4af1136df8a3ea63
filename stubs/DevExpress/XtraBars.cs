// Stand-in for the commercial DevExpress WinForms suite, which no package registry serves.
// It holds only the members the program uses.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
