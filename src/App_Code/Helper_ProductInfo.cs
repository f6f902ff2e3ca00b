/*
 * Renders the detail view of one product: a large image with its price, then the name, a list with
 * price and category, the description, and a buy link. All fields arrive as strings and go through
 * WriteTo, so each one is HTML-encoded and the description shows as text rather than markup.
 */
using System.Web;
using System.Web.WebPages;

namespace ASP
{
    public class Helper_ProductInfo : HelperPage
    {
        public static HelperResult product(string name, string image, string Price, string description, string Category)
        {
            return new HelperResult(writer =>
            {
                writer.Write("                <div id=\"item\">\r\n");
                writer.Write("\t\t\t\t\t<h4>Product Information</h4><br />\r\n");
                writer.Write("\t\t\t\t\t<div class=\"big_view\">\r\n");
                writer.Write("\t\t\t\t\t\t<img src=\"");
                WriteTo(writer, Href(image));
                writer.Write("\" alt=\"\" width=\"311\" height=\"319\" /><br />\r\n");
                writer.Write("\t\t\t\t\t\t<span>");
                // The price appears twice, once under the image here and once again in the list
                // below.
                WriteTo(writer, Price);
                writer.Write("</span>\r\n");
                writer.Write("\t\t\t\t\t</div>\t\t\t\t\t\r\n");
                writer.Write("\t\t\t\t</div>\r\n");
                writer.Write("\t\t\t\t<div class=\"description\">\r\n");
                writer.Write("\t\t\t\t\t<p style=\"font-size: x-large\">\r\n");
                writer.Write("\t\t\t\t\t\t<strong>");
                WriteTo(writer, name);
                writer.Write("</strong><br /> \r\n");
                writer.Write("\t\t\t\t\t</p>\r\n");
                writer.Write("                    <ul style=\"font-size: larger;font-family: Arial\">\r\n");
                writer.Write("                    <li>Price = ");
                WriteTo(writer, Price);
                writer.Write(" </li>\r\n");
                writer.Write("                    <li>Category = ");
                WriteTo(writer, Category);
                writer.Write("</li>                    \r\n");
                writer.Write("                    </ul>                    \r\n");
                writer.Write("                    <p style=\"font-size: small;text-align: justify;padding-top:8px\">");
                WriteTo(writer, description);
                writer.Write("</p>\r\n");
                writer.Write("\r\n");
                writer.Write("                    <p></p>\r\n");
                writer.Write("\t\t\t\t\t<p>\r\n");
                // The View link points to "#", so it stays on the current page.
                writer.Write("\t\t\t\t\t\t<a href=\"#\" class=\"view\">View</a><a href=\"");
                // Only the name is appended as a path segment here, whereas the home page tile
                // also appends an id, so the cart page receives one segment from this link.
                WriteTo(writer, Href("~/ShopingCart.cshtml", name));
                writer.Write("\" class=\"buy\">Buy this Product</a>\r\n");
                writer.Write("\t\t\t\t\t</p>\r\n");
                writer.Write("\t\t\t\t</div>\r\n");
            });
        }
    }
}
