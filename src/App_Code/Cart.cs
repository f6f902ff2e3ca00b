using System;
using System.Web;

public class Cart
{
    public void UpdateQuantity(string q)
    {
        Convert.ToInt32(q);
    }
    public Cart()
    {

    }
}
