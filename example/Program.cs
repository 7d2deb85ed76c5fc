/*
 * Builds in memory the two tables the order generator reads, an item table of two lines and a
 * one-row settings table, and prints whatever GeneratePurchaseOrderRequest returns for order
 * number PO2024121401.
 */
using System;
using System.Data;

namespace GARLADOR.Brivotor.Example
{
    /// <summary>
    /// Builds one 850 purchase order of two lines. The argument is the SQL Server connection string.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            DataTable lines = new DataTable();
            // Columns added by name alone are of type string, so quantities are stored as text.
            lines.Columns.Add("NDC");
            lines.Columns.Add("UPC");
            lines.Columns.Add("ItemNo");
            lines.Columns.Add("OrdQty");
            // Each line fills exactly one of NDC or UPC and leaves the other empty.
            lines.Rows.Add("00093-7214-01", "", "ITEM-100", "2");
            lines.Rows.Add("", "0-12345-67890-5", "ITEM-200", "1");

            DataTable settings = new DataTable();
            settings.Columns.Add("SenderISAQualifier");
            settings.Columns.Add("SenderISAID");
            settings.Columns.Add("VendorISAQualifier");
            settings.Columns.Add("VendorISAID");
            settings.Columns.Add("islive");
            settings.Columns.Add("N1Qualifier");
            settings.Columns.Add("CustomerAccountNumber");
            settings.Rows.Add("ZZ", "PHARMACY01", "ZZ", "WHOLESALER", "0", "BY", "ACCT42");

            // args[0] must be present, or the indexing throws before anything is printed.
            Console.WriteLine(new Process(args[0]).GeneratePurchaseOrderRequest(lines, "PO2024121401", settings));
        }
    }
}
