// Stand-in for iTextSharp's text extraction (package iTextSharp), which no registry here serves: the members
// that pdfUtils calls, handing on to the NuGet package PdfPig for the text. Each line of a page becomes one
// line of the text, its words in reading order.
using System;
using System.Linq;
using UglyToad.PdfPig;

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal readonly PdfDocument Document;

        public PdfReader(string fileName)
        {
            Document = PdfDocument.Open(fileName);
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
    }

    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
    }

    public static class PdfTextExtractor
    {
        /// <summary>The page's words line by line, top to bottom, each line left to right.</summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            var lines = reader.Document.GetPage(pageNumber).GetWords()
                .GroupBy(w => Math.Round(w.BoundingBox.Bottom))
                .OrderByDescending(g => g.Key)
                .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)));
            return string.Join("\n", lines);
        }
    }
}
