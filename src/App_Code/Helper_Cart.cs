/*
 * Renders the parts of one shopping cart row as Razor helpers: a thumbnail, a name and price block
 * linking to product details, a quantity dropdown with a remove link, and the row's amount. Each
 * method returns a HelperResult whose delegate writes markup only when the result is rendered, so
 * the database lookup in ItemQuantity runs at render time rather than at call time. Literal markup
 * is written verbatim, while values passed through WriteTo are HTML-encoded because they are plain
 * strings or numbers.
 */
using System;
using System.Web;
using System.Web.WebPages;
using WebMatrix.Data;

namespace ASP
{
    public class Helper_Cart : HelperPage
    {
        public static HelperResult ItemImage(string image)
        {
            return new HelperResult(writer =>
            {
                writer.Write("        <table style=\"width: 100%;\">\r\n");
                writer.Write("            <tbody><tr>\r\n");
                writer.Write("                <td style=\"vertical-align: middle;\" align=\"center\">\r\n");
                writer.Write("                    <div class=\"image-top-container-small\" style=\"width: 80px; height: 80px;\" align=\"center\">\r\n");
                writer.Write("                    <a href=\"\"  ><img src=\"");
                // Href resolves an app-relative path such as "~/img/a.jpg" against the site root
                // before it is encoded into the src attribute.
                WriteTo(writer, Href(image));
                writer.Write("\" alt=\"\" style=\"width:90px;height:90px\"/></a>&nbsp;\r\n");
                writer.Write("                    </div></td>\r\n");
                writer.Write("                </tr>        \r\n");
                writer.Write("            </tbody>\r\n");
                writer.Write("        </table> \r\n");
            });
        }

        public static HelperResult ItemDetails(string price, string name)
        {
            return new HelperResult(writer =>
            {
                writer.Write("         <div>\r\n");
                writer.Write("            <a href=\"");
                // The extra argument is appended as a further path segment, so the name "Lamp"
                // links to ProductInformation.cshtml/Lamp.
                WriteTo(writer, Href("ProductInformation.cshtml", name));
                writer.Write("\">");
                WriteTo(writer, name);
                writer.Write("</a>\r\n");
                writer.Write("                <div class=\"mart-5\" style=\"line-height:14px\">\r\n");
                writer.Write("                    <div class=\"txt11\">\r\n");
                writer.Write("                        <span>Condition:</span><span class=\"text-black\"> New</span><br>\r\n");
                writer.Write("                    </div>\r\n");
                writer.Write("                    <div>\r\n");
                writer.Write("                    \t<span>Price: ");
                WriteTo(writer, price);
                writer.Write("</span>\r\n");
                writer.Write("                    </div>                    \r\n");
                writer.Write("                </div>\r\n");
                writer.Write("         </div>\r\n");
            });
        }

        public static HelperResult ItemQuantity(string Quantity, string name, int Id)
        {
            return new HelperResult(writer =>
            {
                writer.Write("     <img src=\"shopping_cart.php_files/ajax-loader.gif\" alt=\"Please Wait\" style=\"display: none;\" id=\"loading_117200290\">\r\n");
                writer.Write("    <span id=\"update_quantity_fields_all_117200290\">\r\n");
                // Changing the selection submits the enclosing form at once, posting the chosen
                // number under the field name q.
                writer.Write("    <select onchange=\"this.form.submit()\" id=\"\" name=\"q\" class=\"\" style=\"\">\t\r\n");
                // The bound is parsed again on every pass and the range is inclusive, so "3"
                // yields the options 1, 2 and 3, while "0" or a negative value yields an empty
                // list.
                for (int q = 1; q <= Convert.ToInt32(Quantity); ++q)
                {
                    writer.Write("<option value=\"");
                    WriteTo(writer, q);
                    writer.Write("\">");
                    WriteTo(writer, q);
                    writer.Write("</option>");
                }
                writer.Write("\t</select>     \r\n");

                dynamic item;
                // The row is looked up by product name rather than by Id, and QuerySingle returns
                // only the first match, so duplicate names show the first row's quantity.
                using (Database db = Database.Open("MyDB"))
                    item = db.QuerySingle("SELECT *FROM ShopingCart WHERE PName=@0", name);

                writer.Write("    <p>choosed: </p> ");
                WriteTo(writer, item.PQuantity);
                writer.Write("\r\n          \r\n        </span>\r\n");
                writer.Write("        <div class=\"mart-10\">\r\n");
                writer.Write("        <a href=\"");
                WriteTo(writer, Href("~/ShopingCart.cshtml"));
                // The ampersand is escaped for the attribute, and the browser decodes it,
                // producing the query action=remove&item=Id. The item key is the same request
                // value that Cart.UpdateQuantity reads.
                writer.Write("?action=remove&amp;item=");
                WriteTo(writer, Id);
                writer.Write("\" class=\"CartRemoveLink\">Remove</a>\r\n");
                writer.Write("        </div>\r\n");
            });
        }

        public static HelperResult ItemAmount(string amount)
        {
            // The amount is written exactly as passed, so any formatting or totalling must be done
            // by the caller.
            return new HelperResult(writer =>
            {
                writer.Write("            <strong id=\"amount_117200290\">");
                WriteTo(writer, amount);
                writer.Write("</strong> \r\n");
            });
        }
    }
}
