// Stand-in for the maker's update server, which is not available here: no update can be
// fetched, and the user is told so.
using System.Windows.Forms;
using AbFlexTrans;
using Commons.DataManager;
using Commons.Helper;

namespace Commons.Updater
{
    public static class StaticUpdater
    {
        public static void CheckForAutoUpdate()
        {
            Logger.Log("No update server here: there is no update to fetch.");
        }

        public static void RunUpdateComponent()
        {
            LanguageInfo language = StaticLanguageManager.language;
            MessageBox.Show(language.GetEntry("UpdateNotAvailable"), language.GetEntry("LabelUpdate"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
