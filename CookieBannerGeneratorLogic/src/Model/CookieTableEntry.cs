/*
 * One row of a block's cookie table; BlockGenerator writes the four columns, encoded, into
 * tableentry.js, and Copy gives an independent row.
 */
namespace CookieBannerGeneratorLogic.Model
{
    public class CookieTableEntry
    {
        public string Col1 { get; set; }

        public string Col2 { get; set; }

        public string Col3 { get; set; }

        public string Col4 { get; set; }


        public bool IsRegEx { get; set; }

        /// <summary>
        /// All columns start empty so encoding never meets null.
        /// </summary>
        public CookieTableEntry()
        {
            Col1 = "";
            Col2 = "";
            Col3 = "";
            Col4 = "";
            IsRegEx = false;
        }

        public CookieTableEntry Copy()
        {
            return new CookieTableEntry
            {
                Col1 = this.Col1,
                Col2 = this.Col2,
                Col3 = this.Col3,
                Col4 = this.Col4,
                IsRegEx = this.IsRegEx
            };
        }
    }
}
