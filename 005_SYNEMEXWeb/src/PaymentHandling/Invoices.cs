using System;
using System.Collections.Generic;
namespace SYNEMEX.Web.PaymentHandling
{
    /// <summary>
    /// Class for payments
    /// </summary>
    public class Invoices
    {
        /// <summary>
        ///Id of the invoice  Gets or sets the Id.
        /// </summary>
        public int Id { get; private set; }

        public Guid UserId { get; private set; }

        /// <summary>
        /// User submitted amount
        /// </summary>
        /// <value>The amount.</value>
        public decimal Price { get; private set; }

        /// <summary>
        /// Time amount was submitted Gets or sets the  date.
        /// </summary>
        /// <value>The date.</value>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public String Description { get; private set; }

        /// <summary>
        /// Gets the amount of vat.
        /// </summary>
        /// <value>The amount of vat.</value>
        public decimal VatAmount { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Invoices"/> class.
        /// </summary>
        public Invoices() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Invoices"/> class.
        /// </summary>
        /// <param name="id">Invoice Id</param>
        public Invoices(int id)
        {
            // When no invoice has this id, every property keeps its default: Id 0, Guid.Empty,
            // null Description and zero amounts.
            var data = new Data.InvoicesData();
            var invoice = data.GetInvoice(id);

            Id = invoice.Id;
            UserId = invoice.UserId;
            Price = invoice.Price; 
            Date = invoice.Date;
            Description = invoice.Description;
            VatAmount = invoice.VatAmount;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Invoices"/> class.
        /// </summary>
        /// <param name="id">Id of the payment</param>
        /// <param name="userId">The customers Id</param>
        /// <param name="price">amount sent to payment gateway</param>
        /// <param name="date">date payment was made</param>
        /// <param name="description">description of the item purchased</param>
        /// <param name="vatAmount">amount of VAT</param>
        public Invoices(int id, Guid userId, decimal price, DateTime date, string description, decimal vatAmount)
        {
            Id = id;
            UserId = userId;
            Price = price;
            Date = date;
            Description = description;
            VatAmount = vatAmount;
        }

        /// <summary>
        /// Gets the invoices for the user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>A <see cref="List{Invoices}" /> of all Invoices
        /// from the data layer for the user</returns>
        public static List<Invoices> GetInvoicesForUser(Guid userId)
        {
            // A fresh data object per call; it holds no state between calls.
            var data = new Data.InvoicesData();
            return data.GetInvoicesForUser(userId);
        }

        /// <summary>
        /// Adds the invoice.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="price">The invoice price.</param>
        /// <param name="date">The date.</param>
        /// <param name="description">The description</param>
        /// <param name="vatAmount">The amount of Vat.</param>
        /// <returns><see cref="Invoices"/> </returns>
        public static Invoices AddInvoice(Guid userId, decimal price, DateTime date, string description, decimal vatAmount)
        {
            // The returned invoice carries the id assigned on insert but echoes the other values
            // as passed in.
            var data = new Data.InvoicesData();
            return data.AddInvoice(userId, price, date, description, vatAmount);
        }

    }
}
