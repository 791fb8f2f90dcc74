/*
 * One consent category: a title, a description, an optional cookie table and switches that choose
 * and configure the generated block. The constructor gives every string an empty value, which
 * Exporter.Encode relies on, and Copy also duplicates the entry list.
 */
namespace CookieBannerGeneratorLogic.Model
{
    using System.Collections.Generic;
    using System.Linq;

    public class Block
    {
        public string Title { get; set; }
        public string Description { get; set; }

        public List<CookieTableEntry> CookieTableEntries { get; set; }

        /// <summary>
        /// Chooses the generator: true renders only title and description through
        /// SimpleBlockGenerator.
        /// </summary>
        public bool IsToggle { get; set; }
        public string Value { get; set; }
        public bool Enabled { get; set; }
        public bool ReadOnly { get; set; }
        public Block()
        {
            Title = "";
            Description = "";
            CookieTableEntries = new List<CookieTableEntry>();
            IsToggle = false;
            Value = "";
            Enabled = false;
            ReadOnly = false;
        }

        public Block Copy()
        {
            return new Block
            {
                Title = this.Title,
                Description = this.Description,
                CookieTableEntries = this.CookieTableEntries.Select(x => x.Copy()).ToList(),
                IsToggle = this.IsToggle,
                Value = this.Value,
                Enabled = this.Enabled,
                ReadOnly = this.ReadOnly
            };
        }
    }
}
