/*
 * Holds a string id paired with display text, both public settable properties.
 */
namespace examPrint.model
{
    public class listItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { set; get; }

        /// <summary>
        /// 名称
        /// </summary>
        public string text { set; get; }

        /// <summary>
        /// Stores both arguments as given, null included.
        /// </summary>
        public listItem(string id,string text)
        {
            this.id = id;
            this.text = text;
        }
    }
}
