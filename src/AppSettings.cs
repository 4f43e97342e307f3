/*
 * Holds the user-editable settings: account credentials, a phone format, a phone-prefix filter, a
 * URL filter, a flag for saving only entries with a phone, and three Min/Max interval pairs. The
 * constructor sets every property, so a new instance starts with no null strings.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }
        /// <summary>
        /// The intervals come in Min/Max pairs for the list, next-page and detail steps, and the
        /// constructor sets each pair to 1 and 5.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }
        public string FilterUrls { get; set; }

        public AppSettings()
        {
            this.Username = "";
            this.Password = "";
            this.PhoneFormat = Module1.SERT("边框_左", 989228222);
            this.FilterPhoneInitial = Module1.SERT("怗", 1128620070);
            this.IsSaveOnlyHasPhone = false;
            this.IntervalListMin = 1;
            this.IntervalListMax = 5;
            this.IntervalNextPageMin = 1;
            this.IntervalNextPageMax = 5;
            this.IntervalDetailMin = 1;
            this.IntervalDetailMax = 5;
            this.FilterUrls = Module1.SERT("导航栏_鼠标滑过", 1270186464);
        }
    }
}
