/*
 * Checks for exactly four arguments and saves a customer through CustomerDbOperation, keeping the
 * value SaveRecord returns. It then opens its own TestEntities context to add an invoice linked to
 * that customer. Finally it searches customers by last name through CustomerDbOperation and prints
 * each one with its invoices.
 */
using System;
using System.Globalization;
using System.Linq;
using DataAccessLayer;

namespace DataAccessLayerExample
{
    /// <summary>
    /// Saves a customer and an invoice given on the command line, then prints the customers with that last name and their invoices
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("Usage: DataAccessLayerExample.exe <first name> <last name> <address> <invoice amount>");
                return;
            }
            CustomerDbOperation customerDbOperation = new CustomerDbOperation();
            // The id 0 passed here is not what links the invoice: the value SaveRecord returns is
            // matched against CId, and First throws if no customer has that CId.
            Customer customer = Customer.CreateCustomer(0, args[0], args[1]);
            customer.CAddress = args[2];
            int id = customerDbOperation.SaveRecord(customer);
            Console.WriteLine("Saved customer {0}", id);

            using (TestEntities testEntities = new TestEntities())
            {
                // InvariantCulture makes the dot the decimal separator whatever the machine's
                // locale, so "12.50" gives 12.50 everywhere.
                CustomerInvoice invoice = CustomerInvoice.CreateCustomerInvoice(0, DateTime.Today, decimal.Parse(args[3], CultureInfo.InvariantCulture));
                invoice.Customer = testEntities.Customer.First(c => c.CId == id);
                testEntities.AddToCustomerInvoice(invoice);
                testEntities.SaveChanges();
            }

            foreach (Customer found in customerDbOperation.GetRecord(new Customer { CLastName = args[1] }))
            {
                Console.WriteLine("Customer {0}: {1} {2}, {3}", found.CId, found.CFirstName, found.CLastName, found.CAddress);
                found.CustomerInvoice.Load();
                foreach (CustomerInvoice invoice in found.CustomerInvoice)
                {
                    Console.WriteLine("  Invoice {0} of {1:d}: {2}", invoice.InvoiceId, invoice.Date, invoice.Amount);
                }
            }
        }
    }
}
