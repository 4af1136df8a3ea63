using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BrowserLibs.Cleanup;
using BrowserLibs.Cleanup.EventManager;
using BrowserLibs.DataManager.Cookies;
using CleanupPlugin.GUI.Menus;
using Commons.DataManager;
using Commons.DataManager.BrowserTypeFinder;

namespace CleanupPlugin.GUI
{
    /// <summary>
    /// The cookies of a browser by site in two lists: those to delete and the protected ones.
    /// Moving a site between the lists saves the protected cookies; the delete button deletes the
    /// others.
    /// </summary>
    public class CookieManagerForm : Form
    {
        private readonly ListBox deleteListBox = new ListBox();
        private readonly ListBox protectedListBox = new ListBox();
        private List<CookieListItem> cookiesToDelete = new List<CookieListItem>();
        private List<CookieListItem> protectedCookies = new List<CookieListItem>();

        public CookieManagerForm()
        {
            Text = StaticLanguageManager.language.GetEntry("COOKIE_MANAGER_TITLE");
            ClientSize = new Size(560, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            AddLabel("COOKIES_TO_DELETE", 12);
            AddLabel("PROTECTED_COOKIES", 348);
            deleteListBox.SetBounds(12, 32, 200, 290);
            protectedListBox.SetBounds(348, 32, 200, 290);
            deleteListBox.SelectionMode = SelectionMode.MultiExtended;
            protectedListBox.SelectionMode = SelectionMode.MultiExtended;
            Controls.Add(deleteListBox);
            Controls.Add(protectedListBox);

            AddButton("PROTECT_COOKIES", new Rectangle(220, 130, 120, 28), delegate { MoveSites(deleteListBox, true); });
            AddButton("UNPROTECT_COOKIES", new Rectangle(220, 170, 120, 28), delegate { MoveSites(protectedListBox, false); });
            AddButton("DELETE_COOKIES", new Rectangle(12, 336, 200, 30), delegate
            {
                CookieDataManager.DeleteCookies(null, SelectedBrowserType);
                CookieDataManager.RefreshAndGetCookieLists(SelectedBrowserType);
            });

            StaticActionsHub.CookieListRefreshed += RefreshCookiesList;
        }

        /// <summary>
        /// Site → a cookie of it, as the caller collects them.
        /// </summary>
        public Dictionary<string, CookieListItem> CookieNameMapping { get; set; }

        public BrowserType SelectedBrowserType { get; set; }

        /// <summary>
        /// Shows the list of protected cookies (protectedList true) or of the others.
        /// </summary>
        public void RefreshCookiesList(BrowserType browser, bool protectedList, List<CookieListItem> cookieList)
        {
            if (browser != SelectedBrowserType || cookieList == null)
                return;

            // Once closed, the dialog has no handle to invoke on (Mono still reports the call as
            // needing it): the lists are then updated here, for the next time it shows.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(new CookieListRefreshedDelegate(RefreshCookiesList), browser, protectedList, cookieList);
                return;
            }

            if (protectedList)
                protectedCookies = cookieList;
            else
                cookiesToDelete = cookieList;

            ListBox listBox = protectedList ? protectedListBox : deleteListBox;
            listBox.Items.Clear();
            listBox.Items.AddRange(cookieList.Select(c => c.CookieSource).Distinct().OrderBy(s => s).ToArray<object>());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            CookieDataManager.RefreshAndGetCookieLists(SelectedBrowserType);
        }

        private void MoveSites(ListBox from, bool protect)
        {
            List<string> sites = from.SelectedItems.Cast<string>().ToList();
            List<CookieListItem> cookies = (protect ? cookiesToDelete : protectedCookies).FindAll(c => sites.Contains(c.CookieSource));
            CookieDataManager.ProtectCookies(SelectedBrowserType, cookies, protect);
            CookieDataManager.RefreshAndGetCookieLists(SelectedBrowserType);
        }

        private void AddLabel(string languageKey, int left)
        {
            Label label = new Label();
            label.Text = StaticLanguageManager.language.GetEntry(languageKey);
            label.SetBounds(left, 12, 200, 18);
            Controls.Add(label);
        }

        private void AddButton(string languageKey, Rectangle bounds, EventHandler click)
        {
            Button button = new Button();
            button.Text = StaticLanguageManager.language.GetEntry(languageKey);
            button.Bounds = bounds;
            button.Click += click;
            Controls.Add(button);
        }
    }
}
