// Stand-in for the company API server (the HTTPS service behind Valnezo.Api): it answers
// companies,list, companies,get and bills,sendmail with key=value lines, from companies.txt and
// the company's remote database on this machine. It is not the real server. Licence fields
// (features_*) always come back off. bills,sendmail writes the mail into a folder instead of
// sending it.
// Usage: mono CompanyApi.exe [port] [mail folder]   (HTTPS certificate: see README)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using MySql.Data.MySqlClient;

namespace CompanyApi
{
    public static class Program
    {
        static readonly string[] Features = {
            "lieferschein", "signpad", "sammelrechnung", "sync", "onlineshop", "discounts", "automatic_billing",
            "linked_customers", "rfid", "card_payment", "continous_mixing", "copy_count", "document_export",
            "bill_journal", "order_journal", "journal_export", "custom_articles", "backup_manager" };

        static string MailFolder;

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "443";
            MailFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail");
            var listener = new HttpListener();
            listener.Prefixes.Add("https://*:" + port + "/");
            listener.Start();
            Console.WriteLine("company API stand-in on port " + port + ", mail to " + MailFolder);
            while (true)
            {
                var context = listener.GetContext();
                string answer;
                try
                {
                    var form = new StreamReader(context.Request.InputStream).ReadToEnd();
                    answer = Answer(context.Request.Url.AbsolutePath.Trim('/'), HttpUtility.ParseQueryString(form));
                }
                catch (Exception e)
                {
                    answer = "Error=" + e.Message.Replace('\n', ' ');
                }
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public static string Answer(string query, System.Collections.Specialized.NameValueCollection form)
        {
            var companies = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "companies.txt"))
                .Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|')).ToList();
            switch (query)
            {
                case "companies,list":
                    return string.Join("\n", companies.Select(c => c[0] + "=" + c[1]));
                case "companies,get":
                    {
                        var c = companies.FirstOrDefault(x => x[0] == form["companyId"]);
                        if (c == null) return "Error=unknown company";
                        if (c[2] != form["password"]) return "Error=wrong password";
                        var lines = new List<string> { "id=" + c[0], "name=" + c[1], "db_server=" + c[3], "db_user=" + c[4],
                            "db_pass=" + c[5], "db_name=" + c[6], "shop_domain=" + c[7] };
                        lines.AddRange(Features.Select(f => "features_" + f + "=0"));
                        return string.Join("\n", lines);
                    }
                case "bills,sendmail":
                    {
                        var c = companies.FirstOrDefault(x => x[0] == form["companyId"]);
                        if (c == null) return "Error=unknown company";
                        return SendMail(c, form["billId"]);
                    }
            }
            return "Error=unknown query";
        }

        static string SendMail(string[] company, string billId)
        {
            var cs = new MySqlConnectionStringBuilder { Server = company[3], UserID = company[4], Password = company[5], Database = company[6], CharacterSet = "utf8" };
            using (var con = new MySqlConnection(cs.ConnectionString))
            {
                con.Open();
                var cmd = new MySqlCommand("SELECT b.number_formatted, b.html, c.email FROM bills b LEFT JOIN customer c ON c.id = b.customer WHERE b.id = @id", con);
                cmd.Parameters.AddWithValue("@id", billId);
                using (var r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return "Error=bill not found";
                    var email = r.IsDBNull(2) ? "" : r.GetString(2);
                    if (email.Length == 0) return "Error=customer has no email";
                    Directory.CreateDirectory(MailFolder);
                    var file = Path.Combine(MailFolder, "bill-" + billId + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".eml");
                    File.WriteAllText(file, "To: " + email + "\r\nSubject: Rechnung " + r.GetString(0)
                        + "\r\nContent-Type: text/html; charset=utf-8\r\n\r\n" + (r.IsDBNull(1) ? "" : r.GetString(1)));
                    return "State=true";
                }
            }
        }
    }
}
