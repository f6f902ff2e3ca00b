/*
 * Renders home page fragments: a product tile with image, price, a details link and a buy link,
 * plus a fixed-size slideshow image. Both helpers return HelperResults that write their markup
 * lazily, encoding each passed value.
 */
using System.Web;
using System.Web.WebPages;

namespace ASP
{
    public class Helper_Default : HelperPage
    {
        public static HelperResult MainPage(string image, string price, string name, int id)
        {
            return new HelperResult(writer =>
            {
                writer.Write("          <div class=\"item\">\r\n");
                writer.Write("\t\t\t<img src=\"");
                WriteTo(writer, Href(image));
                writer.Write("\" alt=\"n\" width=\"202\" height=\"173\" /><br />\r\n");
                writer.Write("\t\t\t<span>");
                WriteTo(writer, price);
                writer.Write("</span><a href=\"");
                WriteTo(writer, Href("~/ProductInformation.cshtml", name));
                writer.Write("\" class=\"view\">View</a><a href=\"");
                // Both name and id are appended as path segments, so the name "Lamp" and the id 7
                // give ~/ShopingCart.cshtml/Lamp/7, resolved from the site root.
                WriteTo(writer, Href("~/ShopingCart.cshtml", name, id));
                writer.Write("\" class=\"buy\">Buy this Product</a>\r\n");
                writer.Write("\t      </div>\r\n");
            });
        }

        public static HelperResult SlidesH(string image)
        {
            return new HelperResult(writer =>
            {
                writer.Write("        <img src=\"");
                WriteTo(writer, Href(image));
                writer.Write("\" style=\"width:700px;height: 195px\" alt=\"No Image found\">\r\n");
            });
        }
    }
}
