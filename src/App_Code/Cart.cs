/*
 * Sets the quantity of one shopping cart row from a posted string, choosing the row by the
 * request's item value.
 */
using System;
using System.Web;
using WebMatrix.Data;

public class Cart
{
    /// <summary>
    /// Convert.ToInt32 turns q into an integer before the update, so "3" stores 3, a non-numeric
    /// string throws FormatException, and null becomes 0.
    /// </summary>
    public void UpdateQuantity(string q)
    {
        using (Database db = Database.Open("MyDB"))
            db.Execute("UPDATE ShopingCart SET PQuantity=@0 WHERE PId=@1", Convert.ToInt32(q), HttpContext.Current.Request["item"]);
    }
    public Cart()
    {

    }
}
