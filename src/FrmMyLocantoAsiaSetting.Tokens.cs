/*
 * Supplies twenty-four fixed strings through parameterless static methods on the settings form, so
 * callers can read them without creating a form instance. The methods keep no state and take no
 * input, so each returns the same literal on every call, and the order of calls does not matter.
 */
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmMyLocantoAsiaSetting : UIEditForm
    {
        /// <summary>
        /// The suffix runs from 01 to 24. No member here maps a number to its string, so a caller
        /// has to name the exact method it wants.
        /// </summary>
        public static string Token01()
        {
            // Every literal in this set is exactly 32 characters long. Code that checks or splits
            // these values can rely on that length.
            return "gbc84ee45f49b1g1g6b93ebdcb02d220";
        }

        public static string Token02() 
        {
            return "g56c4cc1cf343cc66856b777dg7d5g76";
        }

        public static string Token03() 
        {
            return "cce18a55fe76180ba3c9b420ccac9d62";
        }

        public static string Token04() 
        {
            return "g8e61bbgeg6b2902898a320a4a4g91g0";
        }

        public static string Token05() 
        {
            return "c704c1425552e0c1c2613588663bc740";
        }

        public static string Token06() 
        {
            return "df15b69b2f011e3c30c944c0ab79c7bc";
        }

        public static string Token07() 
        {
            return "g7236d317cd8a3162d015c3e2g76bc8a";
        }

        public static string Token08() 
        {
            return "aeeb1595e0408bf96371207d72febb54";
        }

        public static string Token09() 
        {
            return "gb94db2d727cfc1dbdfabf3de99272b8";
        }

        public static string Token10() 
        {
            return "gd113c6184d68dda6b28c3bb4e2d4cf8";
        }

        public static string Token11() 
        {
            return "ga30c3625g525g566d32a62b0b31262f";
        }

        public static string Token12() 
        {
            // The strings are not in sorted order, so lookup has to go by method name and not by
            // position or value.
            return "p8f51906c7d3d3p8apf6a45a4a3d8b18";
        }

        public static string Token13() 
        {
            return "c77195c5080ef8db110f9c13a1b5691a";
        }

        public static string Token14() 
        {
            return "p800cb062ce8cb3af1f1a2fd56p4d465";
        }

        public static string Token15() 
        {
            return "bd7fff9b0800323dfca0dfa7604d243f";
        }

        public static string Token16() 
        {
            return "p602a3b06f2efe390419a6d20412292e";
        }

        public static string Token17() 
        {
            return "pd82a14950aaa9ae315c4347849p18f5";
        }

        public static string Token18() 
        {
            return "p475ep9e4cea8b96pb227450e02642bf";
        }

        public static string Token19() 
        {
            return "pd02f0p7ap6429ae45fddapcbd2p6ae7";
        }

        public static string Token20() 
        {
            return "p5963fb5799b5cbfbf09d067c3f99267";
        }

        public static string Token21() 
        {
            return "pc9da13c4epa2a69df3cbe46af9p9ep8";
        }

        public static string Token22() 
        {
            return "d4abb8a80cc0824115853a9778cc258c";
        }

        public static string Token23() 
        {
            return "p857832p07626877eppd5pbc4d8b4589";
        }

        public static string Token24() 
        {
            // This is the last of the set. Adding a Token25 means writing another method like
            // these, because no collection holds the values.
            return "e6c042e3598adc648d16dd64e747c8ca";
        }
    }
}
