/*
 * A settings dialog for the application session: on load it copies the values of Session.Cfg into
 * its controls, and Reset fills the same controls from a new AppSettings instance. Of the shown
 * handlers, the phone format, the save-only-with-phone checkbox and the phone-initial text write
 * straight into Session.Cfg. The SdhInit flag holds back the phone-initial preview until loading
 * is done. Label texts come from CT.Current, and the form registers itself in App.TranslateForms.
 */
namespace Obsalin
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;
    using static Extensions;
    using Sunny.UI;
    using AngleSharp.Dom;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class FrmMyLocantoAsiaSetting : UIEditForm
    {
        /// <summary>
        /// Shared with the caller, and the handlers change its Cfg in place rather than working on
        /// a copy.
        /// </summary>
        AppSession Session;

        /// <summary>
        /// Stays false while Load runs SetCfg, so the change events that SetCfg raises do not
        /// rebuild the preview or store half-filled text in Session.Cfg.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// The tab pages take the form's BackColor so they blend in, and TranslateForm runs once
        /// here for the first set of label texts.
        /// </summary>
        public FrmMyLocantoAsiaSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// The order matters: the controls are filled first, then the flag is set, then the preview
        /// is built once by hand, since the gated handlers skipped it.
        /// </summary>
        private void FrmMyLocantoAsiaSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// SdhInit is already true here, so the events that SetCfg raises also write the default
        /// phone format, phone-initial text and checkbox into Session.Cfg. The other defaults
        /// change only the controls.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when no item matches, which leaves the combo box with
            // nothing selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // The password is decrypted only when one is stored. Otherwise the box stays empty
            // from the line above.
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("ᡘᡅᡁᡋ\u180B\u180B");
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = $"{cfg.IntervalListMin}";
            IntervalListMax.Text = $"{cfg.IntervalListMax}";
            IntervalNextPageMin.Text = $"{cfg.IntervalNextPageMin}";
            IntervalNextPageMax.Text = $"{cfg.IntervalNextPageMax}";
            IntervalDetailMin.Text = $"{cfg.IntervalDetailMin}";
            IntervalDetailMax.Text = $"{cfg.IntervalDetailMax}";
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            Text = CT.Current.Options;
            TabOptions.Text = CT.Current.Options;
            TabFilters.Text = CT.Current.Filters;
            LblLogin.Text = CT.Current.Login;
            LblUsername.Text = CT.Current.Username;
            LblPassword.Text = CT.Current.Password;
            LblOptions.Text = CT.Current.Options;
            IsSaveOnlyHasPhone.Text = CT.Current.IsSaveOnlyHasPhone;
            LblInterval.Text = CT.Current.Interval;
            LblIntervalList.Text = CT.Current.GetList;
            LblIntervalNextPage.Text = CT.Current.NextPage;
            LblIntervalDetail.Text = CT.Current.GetDetail;
            LblSecond1.Text = CT.Current.Seconds;
            LblSecond2.Text = CT.Current.Seconds;
            LblSecond3.Text = CT.Current.Seconds;
            LblFilterUrls.Text = CT.Current.FilterBlockedUrls;
            BtnReset.Text = CT.Current.ResetDefault;
        }

        /// <summary>
        /// Builds the preview label. The prefix is the part of PhoneFormat.Text between two marker
        /// strings. Each entry of the filter text, split on the separator, becomes prefix plus
        /// entry plus an end marker, and the results are joined with the same separator. For two
        /// entries A and B with prefix P, the output is P A marker, separator, P B marker.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var initialInfo = "ᡘᡅᡁᡋ\u180B\u180B";
            string InitialInfoFormat;
            try
            {
                // When the removal changes the text, this assignment can come back here through
                // the TextChanged handler. The second pass then has nothing left to remove.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("᠌", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    InitialInfoFormat = PhoneFormat.Text.GetBetween("⃔", "勍");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var phoneInitials = FilterPhoneInitial.Text.Split("，");
                        var initialInfos = new List<string>();
                        foreach (var phoneInitial in phoneInitials)
                        {
                            initialInfos.Add(InitialInfoFormat + phoneInitial + "⃔");
                        }
                        initialInfo = string.Join("，", initialInfos);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("FilterPhoneInitial_TextChanged Error: " + ex.Message, "");
            }
            // This runs on every call, whether or not an error happened, so the label never keeps
            // an older preview.
            FilterPhoneInitialInfo.Text = initialInfo + "🈠" + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
