/*
 * Builds a short plain-text description from a PDF with iTextSharp. The text of each page is split
 * into lines. Only lines with more than four space-separated words and no © sign are kept. The
 * kept lines are joined with spaces and cut to 500 characters plus an ellipsis.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;


public class pdfUtils
{
	public pdfUtils()
	{
	}

    public static int GetWordsCount(string text)
    {
        int count = 0;

        try
        {
            // Counts the fields between single spaces, so "a  b" gives 3. A null text makes Split
            // throw, and the count then stays 0.
            string[] wordArray = text.Split(' ');
            count = wordArray.Length;
        }
        catch
        {
        }

        return count;
    }

    public static string GetPdfDescriptionText(string fileName)
    {
        string contents = "";

        PdfReader pdfReader = new PdfReader(fileName);

        try
        {
            for (int page = 1; page <= pdfReader.NumberOfPages; page++)
            {
                ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                string currentText = iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);

                // Both kinds of line break become the same separator, so "\r\n" yields an empty
                // line; that line counts as one word and is dropped.
                currentText = currentText.Replace("\n", "~");
                currentText = currentText.Replace("\r", "~");
        
                string[] lines = currentText.Split('~');
                int count;
                foreach (var line in lines)
                {
                    count = GetWordsCount(line);
                    if (count > 4 && line.IndexOf("©") < 0)
                    {
                        contents = contents + " " + line;
                    }
                }
            }
        }
        finally
        {
            // Closes the reader even when extracting a page throws.
            pdfReader.Close();
        }

        contents = contents.Replace("\n", "<br/>");
        contents = contents.Replace("\r", "<br/>");

        if (contents.Length > 500)
        {
            contents = contents.Substring(0, 500) + "...";
        }


        return contents;
    }
}
