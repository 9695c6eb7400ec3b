/*
 * Builds HTML emails from template files whose placeholders are written as @@@Name@@@, and sends
 * them by SMTP. The order path reads the order's line items from the market data context and
 * renders each as a table row. It fills the template through replaceHtmlAttribute and looks up a
 * country representative through the other data context and GetCountryRepresentitiveMember. It
 * then hands the message to sendContentViaExternalService, which mails each address separately.
 * Lookup and send failures are caught and dropped, so callers see problems only as missing mail or
 * an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.IO;
using System.Net;
using System.Configuration;

public class EmailUtils
{
    public EmailUtils()
    {
    }

    public static bool IsValidEmail(string email)
    {
        Regex regex = new Regex("^[A-Z0-9._%+-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}$",
        RegexOptions.IgnoreCase);
        return regex.IsMatch(email);
    }


    /// <summary>
    /// Returns the filled HTML once the template has been processed, whether or not sending later
    /// fails. It returns an empty string if anything before that assignment throws, such as an
    /// unreadable template file.
    /// </summary>
    public static string SendOrderConfirmation(tMember oMember, int OrderID, string EmailTemplateFile)
    {
        string RetHtml = "";
       
        try
        {
            dcMarketDataContext db = new dcMarketDataContext();
            dcTorvodexDataContext dbTorvodex = new dcTorvodexDataContext();


            ///Order items
            string ItemHtml = "<tr><td style='padding:10px;'>{0}</td><td style='padding: 10px; text-align: left;'> x </td><td style='padding: 10px; text-align: left;'>{1}</td><td style='padding: 10px; text-align: left;'>${2}</td></tr>";
            string OrderSum = "";
            // Rows come from the vOrderItems view filtered by the order id. The inner catch leaves
            // out any row whose formatting throws, so the summary can list fewer rows than the
            // order holds.
            List<vOrderItem> lstItems = db.vOrderItems.Where(st => st.PurchId == OrderID).ToList();
            foreach (vOrderItem item in lstItems)
            {
                try
                {
                    // With CatalogNo A1, quantity 3 and price 12, the row renders four cells
                    // reading A1, x, 3 and $12. A null quantity renders as an empty cell, since
                    // ToString on an empty Nullable<int> gives an empty string.
                    string strThisItem = string.Format(ItemHtml, item.CatalogNo, item.Quintity.ToString() ,item.Price.ToString());
                    OrderSum += strThisItem;
                }
                catch
                {

                }
            }

            string Subject = string.Format("TORVODEX Market order confirmation");
            StreamReader sr = new StreamReader(EmailTemplateFile);
            string HtmlContent = sr.ReadToEnd();
            sr.Close(); sr.Dispose();

            //@@@FullName@@@
            //@@@summary@@@
            HtmlContent = replaceHtmlAttribute(HtmlContent, "date", DateTime.Now.ToShortDateString(), "");
            HtmlContent = replaceHtmlAttribute(HtmlContent, "FullName", oMember.first_name + " " + oMember.last_name, "");
            HtmlContent = replaceHtmlAttribute(HtmlContent, "summary", OrderSum, "");
            
            RetHtml = HtmlContent;

            string RepresentitiveEmail = "";
            try
            {
                // Compares the member's country with either name column of the country table,
                // ignoring case. First throws when nothing matches, and a null country also
                // throws. In both cases the catch leaves RepresentitiveEmail empty.
                tCountry country = dbTorvodex.tCountries.First(c => c.CNT_Name.ToLower() == oMember.country.ToLower() || c.CNT_Name2.ToLower() == oMember.country.ToLower());
                string CountryCode = country.CNT_Code;
                tMember RepresentitiveMember = GetCountryRepresentitiveMember(CountryCode);
                RepresentitiveEmail = RepresentitiveMember.email;
            }
            catch
            {

            }

            if (String.IsNullOrEmpty(RepresentitiveEmail))
            {
                // Falls back to the RepresentitiveDefaultEmail app setting. If that key is absent,
                // ToString on null throws and the outer catch ends the method before sending,
                // while RetHtml keeps the filled HTML.
                RepresentitiveEmail =  System.Configuration.ConfigurationManager.AppSettings["RepresentitiveDefaultEmail"].ToString();
            }
            // Each array entry is mailed separately by sendContentViaExternalService, one SMTP
            // send per entry.
            String[] arrMails = new String[2];
            arrMails[0] = "orders@store.example";
            arrMails[1] = "orders@store.example";
            ///Sending mail via service
            sendContentViaExternalService(System.Configuration.ConfigurationManager.AppSettings["MailSender"].ToString(), arrMails, HtmlContent, "", Subject);
        }
        catch
        {
        }

        return RetHtml;
    }


    /// <summary>
    /// Returns the first member with admin_level 2 whose admin_level_param equals the country code,
    /// ignoring case. When none matches or the query fails, it returns the new tMember created
    /// above, whose email this code never sets.
    /// </summary>
    public static tMember GetCountryRepresentitiveMember(string CountryCode)
    {
        tMember mRet = new tMember();
        try
        {
            dcTorvodexDataContext db = new dcTorvodexDataContext();

            mRet = db.tMembers.Where(st => st.admin_level == 2 && st.admin_level_param.ToLower() == CountryCode.ToLower()).First();
        }
        catch
        {

        }

        return mRet;
    }

    /// <summary>
    /// Unlike the order path, nothing here is caught at this level. A missing template file or
    /// MailSender setting, or a null password reaching replaceHtmlAttribute, throws to the caller.
    /// Failures inside the actual send are still swallowed per recipient.
    /// </summary>
    public static void SendPasswordToMember(tMember oMember, string EmailTemplateFile)
    {
        string Subject = string.Format("Your password");
        StreamReader sr = new StreamReader(EmailTemplateFile);
        string HtmlContent = sr.ReadToEnd();
        sr.Close(); sr.Dispose();

        HtmlContent = replaceHtmlAttribute(HtmlContent, "date", DateTime.Now.ToShortDateString(), "");
        HtmlContent = replaceHtmlAttribute(HtmlContent, "FullName", oMember.first_name + " " + oMember.last_name, "");
        HtmlContent = replaceHtmlAttribute(HtmlContent, "Pass", oMember.password , "");

        String[] arrMails = new String[1];
        arrMails[0] = oMember.email;
        ///Sending mail via service
        sendContentViaExternalService(System.Configuration.ConfigurationManager.AppSettings["MailSender"].ToString(), arrMails, HtmlContent, "", Subject);
       
    }

        public static  string replaceHtmlAttribute(string HtmlContent, string AttName, string AttValue, string emptyAlt)
        {
            string RetHtml = "";
            if (AttValue.Length == 0)
            {
                RetHtml = HtmlContent.Replace(@"@@@"+ AttName + @"@@@", emptyAlt);
            }
            else
            {
                RetHtml = HtmlContent.Replace(@"@@@" + AttName + @"@@@", AttValue);
            }

            return RetHtml;
        }


        public static void sendContentViaExternalService(string fromAddress, string[] allToAddresses, string HtmlContent, string PlainHtmlContent, string Subject)
        {
            for (int i = 0; i < allToAddresses.Length; i++)
            {
                sendContentViaExternalService_ToRecep(fromAddress, allToAddresses[i], HtmlContent, PlainHtmlContent, Subject);
            }
        }
        /// <summary>
        /// Sends one message carrying a plain-text and an HTML alternate view. Host and port are
        /// not set here, so SmtpClient takes them from the application's mail settings. Any
        /// exception, including a malformed address, is swallowed, so the caller cannot tell
        /// whether the mail went out.
        /// </summary>
        public static void sendContentViaExternalService_ToRecep(string _FromEmail, string _ToEmailAddress, string HtmlContent, string PlainHtmlContent, string Subject)
        {
            try
            {
                using (MailMessage msg = new MailMessage())
                {

                    msg.To.Add(new MailAddress(_ToEmailAddress, _ToEmailAddress));
                    msg.From = new MailAddress(_FromEmail, "Online Store");

                    msg.Subject = Subject;
                    string text = PlainHtmlContent;
                    string html = HtmlContent;

                    msg.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(text, null, "text/plain"));
                    msg.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(html, null, "text/html"));

                    using (SmtpClient client = new SmtpClient())
                    {
                        NetworkCredential basicCredential =  new NetworkCredential("SENDGRID_USERNAME", "SENDGRID_PASSWORD");
                        client.Credentials = basicCredential;

                        client.Send(msg);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
}
