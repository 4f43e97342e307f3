/*
 * Opens the settings dialog on a session, drives its controls by name, and checks both the text
 * they show and what lands in session.Cfg. Each test builds its own session and form, and disposes
 * the form at the end. The first test shows settings flowing into the controls. The others show
 * edits, selections, ticks and the reset button writing back into the same Cfg object that the
 * test holds.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class SettingDialogTests
{
    /// <summary>
    /// Used verbatim as a format value. ChooseFormat adds it as a new item, so the tests do not
    /// depend on the items the designer fills in.
    /// </summary>
    const string Format = "+⃔62勍";

    static FrmMyLocantoAsiaSetting Open(AppSession session)
    {
        var form = new FrmMyLocantoAsiaSetting(session);
        // Show raises the Load event wired in the designer. Every assertion reads control values
        // only after this call.
        form.Show();
        return form;
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Passing true searches nested children, which reaches controls inside the tab pages.
        // Indexing [0] throws if no control has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    static void ChooseFormat(Form form)
    {
        var phoneFormat = Find<ComboBox>(form, "PhoneFormat");
        // Items.Add returns the new item's index. Selecting that index fires SelectedIndexChanged,
        // and the form handles it by storing the format.
        phoneFormat.SelectedIndex = phoneFormat.Items.Add(Format);
    }

    [Fact]
    public void OpeningShowsTheSessionSettings()
    {
        var cfg = new AppSettings { Username = "ann", IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4,
            IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 9, FilterUrls = "a.com", IsSaveOnlyHasPhone = true };
        using (var form = Open(new AppSession("MyLocantoAsia", "MyLocantoAsia", cfg)))
        {
            Assert.Equal("ann", Find<Control>(form, "Username").Text);
            Assert.Equal("", Find<Control>(form, "Password").Text);
            Assert.Equal(new[] { "2", "3", "4", "6", "7", "9" }, new[] { "IntervalListMin", "IntervalListMax",
                "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" }
                .Select(name => Find<Control>(form, name).Text));
            Assert.Equal("a.com", Find<Control>(form, "FilterUrls").Text);
            Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            // This cfg sets no PhoneFormat, so the combo box should show the AppSettings default.
            Assert.Equal(new AppSettings().PhoneFormat, Find<ComboBox>(form, "PhoneFormat").SelectedItem);
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.Equal(CT.Current.Filters, Find<Control>(form, "TabFilters").Text);
            Assert.NotEqual(Find<Control>(form, "LblIntervalDetail").Text, Find<Control>(form, "LblIntervalList").Text);
            // Opening the form alone is enough to add it to App.TranslateForms.
            Assert.Contains(form, App.TranslateForms);
        }
    }

    [Fact]
    public void ChoosingPhoneFormatStoresItAndRefreshesInfo()
    {
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings { FilterPhoneInitial = "81" });
        using (var form = Open(session))
        {
            ChooseFormat(form);
            Assert.Equal(Format, session.Cfg.PhoneFormat);
            // No initials are typed here, yet choosing a format rewrites the info label from the
            // stored initials "81".
            Assert.Equal("6281⃔🈠" + CT.Current.PhoneInitial, Find<Control>(form, "FilterPhoneInitialInfo").Text);
        }
    }

    [Fact]
    public void TypingPhoneInitialsStoresThemAndListsThem()
    {
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings());
        using (var form = Open(session))
        {
            ChooseFormat(form);
            var initials = Find<Control>(form, "FilterPhoneInitial");
            var info = Find<Control>(form, "FilterPhoneInitialInfo");
            // The stored value differs from the typed text, so the form cleans the input before
            // saving it. The assertion pins down exactly which characters survive.
            initials.Text = "81，᠌82，";
            Assert.Equal("81，82，", session.Cfg.FilterPhoneInitial);
            Assert.Equal("6281⃔，6282⃔，62⃔🈠" + CT.Current.PhoneInitial, info.Text);
            initials.Text = "";
            Assert.Equal("", session.Cfg.FilterPhoneInitial);
            // With the initials cleared, Cfg holds an empty string, but the info label still shows
            // text instead of going blank.
            Assert.Equal("ᡘᡅᡁᡋ\u180B\u180B🈠" + CT.Current.PhoneInitial, info.Text);
        }
    }

    [Fact]
    public void TickingSaveOnlyHasPhoneStoresIt()
    {
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings());
        using (var form = Open(session))
        {
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void ResetPutsDefaultsBack()
    {
        // A fresh AppSettings supplies the default values to compare against after the reset.
        var defaults = new AppSettings();
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings());
        using (var form = Open(session))
        {
            Find<Control>(form, "Username").Text = "ann";
            Find<Control>(form, "IntervalDetailMax").Text = "9";
            Find<Control>(form, "FilterPhoneInitial").Text = "99";
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            // PerformClick raises Click, so BtnReset_Click runs as it would for a mouse click.
            // Afterwards IntervalDetailMax reads "5" again instead of "9", and Cfg holds the
            // defaults.
            Find<Button>(form, "BtnReset").PerformClick();
            Assert.Equal("", Find<Control>(form, "Username").Text);
            Assert.Equal("5", Find<Control>(form, "IntervalDetailMax").Text);
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            Assert.Equal(defaults.FilterPhoneInitial, session.Cfg.FilterPhoneInitial);
        }
    }

    [Fact]
    public void StoredPasswordIsShownDecrypted()
    {
        string stored;
        // For the form to show "s3cret", its decryption must open this same named key container.
        // Any other name gives a different key, and decryption fails.
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "ᡘᡅᡁᡋ\u180B\u180B" }))
        {
            // The false argument selects PKCS#1 v1.5 padding, the same choice DecryptRSA makes
            // when it decrypts.
            stored = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), false));
        }
        var session = new AppSession("MyLocantoAsia", "MyLocantoAsia", new AppSettings { Password = stored });
        using (var form = Open(session))
        {
            Assert.Equal("s3cret", Find<Control>(form, "Password").Text);
        }
    }
}
