using System;
using System.Net;
using WebProcessor;

namespace Example
{
    /// <summary>
    /// Prints what WebProcessor finds on a page: its redirect target, its length and its title.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: dotnet run --project example -- <page url>");
                return 1;
            }

            string url = args[0];
            CookieContainer cc = null;

            string target = null;
            HTTPOperations.Redirect(url, ref target, ref cc);
            Console.WriteLine("redirect: " + target);

            long length = 0;
            if (Misc.GetFileLengthFromHttp(url, ref length, ref cc))
                Console.WriteLine("length:   " + length + " bytes");
            else
                Console.WriteLine("length:   unknown");

            string page = HTTPOperations.Instance.RequestSource(url, null, null, ref cc);
            string title = null;
            if (Misc.GetHtmlElement(page, "<title>", "</title>", ref title))
                Console.WriteLine("title:    " + title);
            else
                Console.WriteLine("title:    the page has no title");

            return 0;
        }
    }
}
