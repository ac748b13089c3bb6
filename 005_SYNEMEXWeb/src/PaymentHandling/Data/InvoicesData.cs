/*
 * Reads and writes rows of tbl_Invoices using parameterised SQL through the DB and SqlDB helpers.
 * Each row is mapped onto an Invoices object through its six-argument constructor. Columns are
 * read by name and cast directly, so a NULL in any column raises InvalidCastException when the
 * value is cast.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using SYNEMEX.Data;

namespace SYNEMEX.Web.PaymentHandling.Data
{
    /// <summary>
    /// The payments data.
    /// </summary>
    internal class InvoicesData
    {
        /// <summary>
        /// Gets an invoice
        /// </summary>
        /// <param name="id">The invoice Id.</param>
        /// <returns>The requested invoice</returns>
        internal Invoices GetInvoice(int id)
        {
            #region SQL
            StringBuilder sqlCommand =
                new StringBuilder(@"
SELECT 
	tbl_Invoices.id,
    tbl_Invoices.userId,
    tbl_Invoices.price,
    tbl_Invoices.date,
    tbl_Invoices.description,
    tbl_Invoices.vatAmount
FROM
	tbl_Invoices
WHERE
	tbl_Invoices.id = @InvoiceId");
#endregion

            Invoices invoice;

            using (SqlCommand sqlComm = new SqlCommand())
            {
                sqlComm.CommandText = sqlCommand.ToString();
                sqlComm.Parameters.Add(new SqlParameter("@InvoiceId", SqlDbType.Int) { Value = id });

                // If no row matches the id, this empty Invoices is returned, with Id 0 and every
                // other value at its default. If several rows were returned, the last one read
                // would win.
                invoice = new Invoices();

                // CloseConnection closes the connection when the reader closes; the connection is
                // also closed explicitly after the reader's block.
                using (IDataReader dr = DB.ExecuteReader(sqlComm, CommandBehavior.SingleResult | CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        invoice = new Invoices((int)dr["id"], (Guid)dr["userId"], (decimal)dr["price"], (DateTime)dr["date"], (string)dr["description"], (decimal)dr["vatAmount"]);
                    }
                    dr.Close();
                }
                DB.CloseConnection(sqlComm.Connection);
            }

            return invoice;
        }

        /// <summary>
        /// Gets the invoices for the user.
        /// </summary>
        /// <param name="userId">Id of the user to get invoices for.</param>
        /// <returns>list of invoices for the user</returns>
        internal List<Invoices> GetInvoicesForUser(Guid userId)
        {
            List<Invoices> invoicesTemp = new List<Invoices>();

            #region SQL
            string sqlGetInvoicesForUser = @"
SELECT
    id, userId, price, date, description, vatAmount
FROM 
    tbl_Invoices
WHERE 
    userId = @UserId";

            #endregion

            // The query has no ORDER BY, so the SQL does not guarantee the order of the returned
            // invoices.
            using(var comm = DB.CreateCommand(sqlGetInvoicesForUser))
            {
                comm.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });
                // If the user has no invoices, the loop adds nothing and an empty list is
                // returned.
                using (IDataReader dr = DB.ExecuteReader(comm))
                {
                    while (dr.Read())
                    {
                        Invoices invoice = new Invoices((int)dr["id"], (Guid)dr["userId"], (decimal)dr["price"], (DateTime)dr["date"], (string)dr["description"], (decimal)dr["vatAmount"]);
                        invoicesTemp.Add(invoice);
                    }
                }
            }
            return invoicesTemp;
        }

        /// <summary>
        /// Adds an invoice
        /// </summary>
        /// <param name="userId">The userId.</param>
        /// <param name="price">The invoice price</param>
        /// <param name="date">The date of the invoice</param>
        /// <param name="description">The invoice description</param>
        /// <param name="vatAmount">amount of vat</param>
        /// <returns>The added invoice</returns>
        internal Invoices AddInvoice(Guid userId, decimal price, DateTime date, string description, decimal vatAmount)
        {
            #region SQL
            // The statement does not select the new id itself; invoiceId is whatever
            // SqlDB.ExecuteSQLInsertCommand returns.
            string sqlInsertInvoice = @"
INSERT INTO tbl_Invoices
	(userId, price, date, description, vatAmount)
VALUES
	(@UserId, @Price, @Date, @Description, @VatAmount)
";
            #endregion

            int invoiceId;
            using (var dbCommand = DB.CreateCommand(sqlInsertInvoice))
            {
                dbCommand.Parameters.Add(new SqlParameter("@UserId", SqlDbType.UniqueIdentifier) { Value = userId });
                // The price is sent as Money, which SQL Server stores to four decimal places, and
                // the VAT amount is sent as Decimal.
                dbCommand.Parameters.Add(new SqlParameter("@Price", SqlDbType.Money) { Value = price });
                dbCommand.Parameters.Add(new SqlParameter("@Date", SqlDbType.DateTime) { Value = date });
                dbCommand.Parameters.Add(new SqlParameter("@Description", SqlDbType.NText) { Value = description });
                dbCommand.Parameters.Add(new SqlParameter("@VatAmount", SqlDbType.Decimal) { Value = vatAmount });
                invoiceId = SqlDB.ExecuteSQLInsertCommand(dbCommand);
            }
            // The returned object is built from the arguments rather than re-read from the table,
            // so any rounding by the database is not reflected in it.
            return new Invoices(invoiceId, userId, price, date, description, vatAmount);
        }
    }
}
