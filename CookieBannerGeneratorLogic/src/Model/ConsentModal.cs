/*
 * Texts for the first consent dialog; Copy duplicates all five strings.
 */
namespace CookieBannerGeneratorLogic.Model
{
    public class ConsentModal
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string PrimaryButton { get; set; }
        /// <summary>
        /// An empty string here makes Exporter remove the //SECSTART to //SECEND section, so the
        /// dialog gets no secondary button.
        /// </summary>
        public string SecondaryButton { get; set; }

        public string ChooseButton { get; set; }

        /// <summary>
        /// Empty defaults keep Exporter.Encode from receiving null.
        /// </summary>
        public ConsentModal()
        {
            Title = "";
            Description = "";
            PrimaryButton = "";
            SecondaryButton = "";
            ChooseButton = "";
        }

        public ConsentModal Copy()
        {
            return new ConsentModal
            {
                Title = this.Title,
                Description = this.Description,
                PrimaryButton = this.PrimaryButton,
                SecondaryButton = this.SecondaryButton,
                ChooseButton = this.ChooseButton
            };
        }
    }
}
