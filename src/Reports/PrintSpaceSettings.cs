/*
 * Holds the spacing, border line width and page margins for printing, with a separate saved set of
 * values for each NumberPerPage. Setting NumberPerPage reloads every value from Config under keys
 * formed by appending that number to the setting name. Each other setter updates its field and
 * writes it back under the key for the current number. NumberPerPage must therefore be set first,
 * because later writes go to whichever number is current at that moment.
 */
namespace Gebaerdenschule.Reports
{
    public class PrintSpaceSettings
    {
        public int NumberPerPage
        {
            get { return numberPerPage; }
            set
            {
                numberPerPage = value;
                // Example: after NumberPerPage = 4, this reads the key
                // "spaceBetweenGebaerdenHorizontal4" and passes 20 as the second argument. Each
                // number per page has its own independent set of keys.
                spaceBetweenGebaerdenHorizontal = Config.Instance.getFloatProperty("spaceBetweenGebaerdenHorizontal" + numberPerPage, 20);
                spaceBetweenGebaerdenVertical = Config.Instance.getFloatProperty("spaceBetweenGebaerdenVertical" + numberPerPage, 20);
                spaceBetweenImageAndLogo = Config.Instance.getFloatProperty("spaceBetweenImageAndLogo" + numberPerPage, 20);
                spaceBetweenImageAndBorder = Config.Instance.getFloatProperty("spaceBetweenImageAndBorder" + numberPerPage, 20);
                borderBoxLineWidth= Config.Instance.getFloatProperty("borderBoxLineWidth" + numberPerPage, 10);
                // Margins are read as ints with 10 as the second argument. The field initializers
                // use 40, so margins differ depending on whether NumberPerPage has been assigned
                // yet.
                pageMarginTop = Config.Instance.getIntProperty("pageMarginTop" + numberPerPage, 10);
                pageMarginBottom = Config.Instance.getIntProperty("pageMarginBottom" + numberPerPage, 10);
                pageMarginLeft = Config.Instance.getIntProperty("pageMarginLeft" + numberPerPage, 10);
                pageMarginRight = Config.Instance.getIntProperty("pageMarginRight" + numberPerPage, 10);

            }
        }
        /// <summary>
        /// The initializer does not run the NumberPerPage setter, so no values are loaded from
        /// Config until NumberPerPage is assigned.
        /// </summary>
        private int numberPerPage = 1;

        private float spaceBetweenGebaerdenHorizontal = 20;
        private float spaceBetweenGebaerdenVertical = 20;
        private float spaceBetweenImageAndLogo = 20;
        private float spaceBetweenImageAndBorder = 20;
        private int pageMarginTop =40;
        private int pageMarginBottom = 40;
        private int pageMarginLeft = 40;
        private int pageMarginRight = 40;
        private float borderBoxLineWidth = 10;

        public int PageMarginTop
        {
            get { return pageMarginTop; }
            set {
                pageMarginTop = value;
                // Writes under the key for the current numberPerPage, e.g. "pageMarginTop1" before
                // any NumberPerPage assignment. Values saved under one number are not seen after
                // switching to another number.
                Config.Instance.setIntProperty("pageMarginTop" + numberPerPage, pageMarginTop);
            }
        }
        public int PageMarginBottom
        {
            get { return pageMarginBottom; }
            set { 
                pageMarginBottom = value;
                Config.Instance.setIntProperty("pageMarginBottom" + numberPerPage, pageMarginBottom);
            }
        }
        public int PageMarginLeft
        {
            get { return pageMarginLeft; }
            set { 
                pageMarginLeft = value;
                Config.Instance.setIntProperty("pageMarginLeft" + numberPerPage, pageMarginLeft);
            }
        }
        public int PageMarginRight
        {
            get { return pageMarginRight; }
            set { 
                pageMarginRight = value;
                Config.Instance.setIntProperty("pageMarginRight" + numberPerPage, pageMarginRight);
            }
        }
        public float BorderBoxLineWidth
        {
            get { return borderBoxLineWidth; }
            set {
                borderBoxLineWidth = value;
                // The float setters from here on follow the same pattern as the margin setters,
                // using setFloatProperty instead of setIntProperty.
                Config.Instance.setFloatProperty("borderBoxLineWidth" + numberPerPage, borderBoxLineWidth);
            }
        }
        public float SpaceBetweenImageAndBorder
        {
            get { return spaceBetweenImageAndBorder; }
            set {
                spaceBetweenImageAndBorder = value;
                Config.Instance.setFloatProperty("spaceBetweenImageAndBorder" + numberPerPage, spaceBetweenImageAndBorder);
            }
        }
        public float SpaceBetweenGebaerdenVertical
        {
            get { return spaceBetweenGebaerdenVertical; }
            set {
                spaceBetweenGebaerdenVertical = value;
                Config.Instance.setFloatProperty("spaceBetweenGebaerdenVertical" + numberPerPage, spaceBetweenGebaerdenVertical);
            }
        }
        public float SpaceBetweenGebaerdenHorizontal
        {
            get { return spaceBetweenGebaerdenHorizontal; }
            set {
                spaceBetweenGebaerdenHorizontal = value;
                Config.Instance.setFloatProperty("spaceBetweenGebaerdenHorizontal" + numberPerPage, spaceBetweenGebaerdenHorizontal);
            }
        }
        /// <summary>
        /// Reloaded together with the other spacing values each time NumberPerPage is set.
        /// </summary>
        public float SpaceBetweenImageAndLogo
        {
            get { return spaceBetweenImageAndLogo; }
            set {
                spaceBetweenImageAndLogo = value;
                Config.Instance.setFloatProperty("spaceBetweenImageAndLogo" + numberPerPage, spaceBetweenImageAndLogo);
            }
        }

    }
}
