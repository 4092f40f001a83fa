/*
 * Holds one news entry's title and content text as plain properties.
 */
namespace SelroVan.Code.News
{
    public class NewsData
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
