/*
 * Static helpers for scraping: copying a header collection onto an HttpWebRequest, cutting text
 * out between marker strings, reading attributes and element text from XML fetched through
 * HTTPOperations.Instance.RequestSource, pulling keys out of URLs, reading byte ranges from files
 * or over HTTP, and turning duration and size strings into numbers. Most helpers return a bool and
 * deliver results through ref parameters, and many of them catch exceptions and report false. The
 * XML helpers take the caller's CookieContainer by ref, so RequestSource can create one and
 * session cookies carry across calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Security;
using System.IO;         //StreamReader, StreamWriter
using System.Xml;
using System.Threading;

namespace WebProcessor
{
    public static class Misc
    {
        /// <summary>
        /// HttpWebRequest rejects restricted headers such as Accept or User-Agent through its
        /// Headers indexer with an ArgumentException, so those headers are routed to the matching
        /// typed properties, and every other key goes through the indexer.
        /// </summary>
        public static void SetHeadersToWebRequest(HttpWebRequest request, WebHeaderCollection collection)
        {
            foreach (string key in collection)
            {
                switch (key)
                {
                    case "Accept":
                        request.Accept = collection[key];
                        break;
                    // Values are matched as substrings and close is tested first, so "keep-alive,
                    // close" turns keep-alive off.
                    case "Connection":
                        // The Connection property rejects keep-alive and close; KeepAlive sends them.
                        if (collection[key].ToLower().Contains("close"))
                            request.KeepAlive = false;
                        else if (collection[key].ToLower().Contains("keep-alive"))
                            request.KeepAlive = true;
                        else
                            request.Connection = collection[key];
                        break;
                    // Date and Host from the collection are dropped and not copied; Host then
                    // follows from the request URL.
                    case "Date":
                        break;
                    case "Host":
                        break;
                    case "Content-Length":
                        // Int64.Parse throws on a non-numeric value, and the exception leaves this
                        // method.
                        request.ContentLength = Int64.Parse(collection[key]);
                        break;
                    case "Content-Type":
                        request.ContentType = collection[key];
                        break;
                    case "Expect":
                        request.Expect = collection[key];
                        break;
                    case "If-Modified-Since":
                        // DateTime.Parse reads the value with the current culture; an unparsable
                        // date throws out of this method.
                        request.IfModifiedSince = DateTime.Parse(collection[key]);
                        break;
                    case "Referer":
                        request.Referer = collection[key];
                        break;
                    case "Transfer-Encoding":
                        request.TransferEncoding = collection[key];
                        break;
                    case "User-Agent":
                        request.UserAgent = collection[key];
                        break;
                    default:
                        request.Headers[key] = collection[key];
                        break;
                }
            }
        }
        #region Exctracting HTML Info
        /// <summary>
        /// Вычленение из HTML-документа каждого html-элемента начинающегося с выражения: startExpr и заканчивающегося выражением finalExpr.
        /// Возвращает TRUE в случае успешного выполнения и FALSE в противном случае.
        /// </summary>
        public static bool GetHtmlElement(string htmlDoc, string startExpr, string finalExpr, ref string htmlElement, ref int finalExprPos)
        {
            // Does an ordinal scan for the first startExpr and returns the text strictly between
            // it and the next finalExpr, with finalExprPos set to the absolute index where
            // finalExpr starts. Example: "<a>x</a>" with "<a>" and "</a>" gives "x" and
            // finalExprPos 4. A null startExpr takes the part of the document before the first
            // finalExpr. An empty or null htmlDoc, both markers null, or a marker that is not
            // found all give false.
            try
            {
                for (int i = 0; i < htmlDoc.Length; i++)          //по документу
                {
                    if (startExpr == null)     //если мы хотим начать с начала документа
                    {
                        for (int j = 0; j < htmlDoc.Length; j++)
                        {
                            if (j + finalExpr.Length > htmlDoc.Length)
                            {
                                htmlElement = null;
                                return false;
                            }

                            if (htmlDoc.Substring(j, finalExpr.Length).Equals(finalExpr))   //если встретили выражение конца
                            {
                                htmlElement = htmlDoc.Substring(0, j);     //этот элемент документа
                                finalExprPos = j;

                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (i + startExpr.Length > htmlDoc.Length)   //не достаточная длина документа для startExpr
                        {
                            htmlElement = null;
                            return false;
                        }

                        // String Equals is ordinal and case-sensitive, so "<A>" does not match
                        // "<a>".
                        if (htmlDoc.Substring(i, startExpr.Length).Equals(startExpr))   //если встретили выражение начала
                        {
                            if (finalExpr == null)  //если условия конца не задано
                            {
                                // With no end marker, finalExprPos is left as the caller passed
                                // it.
                                htmlElement = htmlDoc.Substring(i + startExpr.Length, htmlDoc.Length - i - startExpr.Length);  //вычленяем всё до конца документа
                                return true;
                            }

                            for (int j = i + startExpr.Length; j < htmlDoc.Length; j++)    //по документу начиная с найденного выражения поиска
                            {
                                if (j + finalExpr.Length > htmlDoc.Length)  //не достаточная длина документа для finalExpr
                                {
                                    htmlElement = null;
                                    return false;
                                }

                                if (htmlDoc.Substring(j, finalExpr.Length).Equals(finalExpr))   //если встретили выражение конца
                                {
                                    htmlElement = htmlDoc.Substring(i + startExpr.Length, j - i - startExpr.Length);     //этот элемент документа
                                    finalExprPos = j;

                                    return true;
                                }
                            }
                        }
                    }                    
                }
            }
            catch
            {
                return false;
            }

            // Reached when the document is empty or the scan ends without a match.
            return false;
        }

        /// <summary>
        /// Вычленение из HTML-документа каждого html-элемента начинающегося с выражения: startExpr и заканчивающегося выражением finalExpr.
        /// Возвращает TRUE в случае успешного выполнения и FALSE в противном случае.
        /// </summary>
        public static bool GetHtmlElement(string htmlDoc, string startExpr, string finalExpr, ref string htmlElement)
        {
            // Same search with addPos 0; the position of finalExpr is discarded.
            int finalExprPos = 0;

            return GetHtmlElement(htmlDoc, startExpr, finalExpr, 0, ref htmlElement, ref finalExprPos);
        }

        /// <summary>
        /// Вычленение из HTML-документа каждого html-элемента начинающегося с выражения: startExpr и заканчивающегося выражением finalExpr.
        /// Возвращает TRUE в случае успешного выполнения и FALSE в противном случае.
        /// </summary>
        public static bool GetHtmlElement(string htmlDoc, string startExpr, string finalExpr, int addPos, ref string htmlElement)
        {
            // Forwards to the addPos overload and discards the position of finalExpr.
            int finalExprPos = 0;

            return GetHtmlElement(htmlDoc, startExpr, finalExpr, addPos, ref htmlElement, ref finalExprPos);
        }

        /// <summary>
        /// Вычленение из HTML-документа каждого html-элемента начинающегося с выражения: startExpr и заканчивающегося выражением finalExpr
        /// с учетом добавочной длины addPos.
        /// Возвращает TRUE в случае успешного выполнения и FALSE в противном случае.
        /// </summary>
        public static bool GetHtmlElement(string htmlDoc, string startExpr, string finalExpr, int addPos, ref string htmlElement, ref int finalExprPos)
        {
            // Same scan as the overload without addPos, but the result runs addPos characters past
            // the start of finalExpr: "<a>x</a>" with addPos 4 gives "x</a>". The bounds check
            // also needs finalExpr's length plus addPos characters from finalExpr's start, so in
            // "<a>x</a>" an addPos of 1 already gives false. A negative addPos shortens the
            // result, and once it reaches back before the end of startExpr, Substring throws and
            // the method returns false.
            try
            {
                for (int i = 0; i < htmlDoc.Length; i++)          //по документу
                {
                    if (startExpr == null)     //если мы хотим начать с начала документа
                    {
                        for (int j = 0; j < htmlDoc.Length; j++)
                        {
                            if (j + finalExpr.Length + addPos > htmlDoc.Length)
                            {
                                htmlElement = null;
                                return false;
                            }

                            if (htmlDoc.Substring(j, finalExpr.Length).Equals(finalExpr))   //если встретили выражение конца
                            {
                                htmlElement = htmlDoc.Substring(0, j + addPos);     //этот элемент документа
                                finalExprPos = j;

                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (i + startExpr.Length > htmlDoc.Length)   //не достаточная длина документа для startExpr
                        {
                            htmlElement = null;
                            return false;
                        }

                        if (htmlDoc.Substring(i, startExpr.Length).Equals(startExpr))   //если встретили выражение начала
                        {
                            if (finalExpr == null)  //если условия конца не задано
                            {
                                htmlElement = htmlDoc.Substring(i + startExpr.Length, htmlDoc.Length - i - startExpr.Length);  //вычленяем всё до конца документа
                                return true;
                            }

                            for (int j = i + startExpr.Length; j < htmlDoc.Length; j++)    //по документу начиная с найденного выражения поиска
                            {
                                if (j + finalExpr.Length + addPos > htmlDoc.Length)  //не достаточная длина документа для finalExpr
                                {
                                    htmlElement = null;
                                    return false;
                                }

                                if (htmlDoc.Substring(j, finalExpr.Length).Equals(finalExpr))   //если встретили выражение конца
                                {
                                    htmlElement = htmlDoc.Substring(i + startExpr.Length, j - i - startExpr.Length + addPos);     //этот элемент документа
                                    finalExprPos = j;

                                    return true;
                                }
                            }
                        }
                    }                    
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion

        #region Выражения
        /// <summary>
        /// expression packs three parts: everything but its last two characters is the start
        /// marker, the next-to-last character is the expected value, and the last character is the
        /// end marker. Example: "id=5;" looks for the text between "id=" and ";" and sets isExist
        /// only if that text is exactly "5". A missing element and a different value both give
        /// false with isExist false. An exception, such as one from an expression under two
        /// characters, gives false and leaves isExist as it was.
        /// </summary>
        public static bool IsExpressionExist(string htmlDocument, string expression, ref bool isExist)
        {
            if (htmlDocument == null || expression == null)
            {
                isExist = false;
                return false;
            }

            try
            {
                string val = null;
                //вычленение html-элемента ограниченного выражениями expr[0], expr[1] и expr[2]
                if (!GetHtmlElement(htmlDocument, expression.Substring(0, expression.Length - 2), expression.Substring(expression.Length - 1), ref val))
                {
                    isExist = false;
                    return false;
                }

                if (!val.Equals(expression.Substring(expression.Length - 2, 1)))    //если выражения не равны
                {
                    isExist = false;
                    return false;
                }

                isExist = true;
            }
            catch
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Работа с Xml
        public static bool ParseXml(string xmlUrl, string tagName, List<string> attributeList, ref Hashtable valueTable, ref CookieContainer cc)
        {
            if (xmlUrl == null || tagName == null || attributeList == null || attributeList.Count == 0)
                return false;

            try
            {
                // The table is replaced at the start, so on a false result it may still hold the
                // attributes found before the failure.
                valueTable = new Hashtable();

                // RequestSource may set cc to a new container, which the by-ref parameter passes
                // back to the caller.
                string result = HTTPOperations.Instance.RequestSource(xmlUrl, null, null, ref cc);
                StringReader stream = new StringReader(result);
                XmlDocument xml = new XmlDocument();
                // With no resolver, references in the fetched document to external DTDs or
                // entities are not loaded.
                xml.XmlResolver = null;
                
                xml.Load(stream);

                XmlNodeList mainNode = xml.GetElementsByTagName(tagName);

                // Exactly one element named tagName must exist; none or several give false.
                if (mainNode.Count == 0)
                    return false;

                if (mainNode.Count != 1)
                    return false;

                XmlAttributeCollection nodeAttr = mainNode[0].Attributes;

                if (nodeAttr == null || nodeAttr.Count == 0)
                    return false;

                // Each attribute of that element is kept only if its name appears in
                // attributeList; the name comparison is ordinal and case-sensitive.
                for (int i = 0; i < nodeAttr.Count; i++)     //перебрать все найденные параметры нодов
                {
                    for (int k = 0; k < attributeList.Count; k++)                         //сравнить каждый из них c атрибутами того, что должны найти
                    {
                        if (nodeAttr[i].Name.Equals(attributeList[k]))                    //если одинаковые
                        {
                            valueTable.Add(attributeList[k], nodeAttr[i].Value);          //занести в таблицу
                            break;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            if (valueTable == null)
                return false;

            if (valueTable.Count == 0)
                return false;

            // Returns true only when every requested name was found. A name listed twice can be
            // stored only once, so a list with duplicates always gives false.
            if (attributeList.Count != valueTable.Count)
                return false;

            return true;
        }

        /// <summary>
        /// For each name in nodeArr, stores the InnerText of the first element with that tag, keyed
        /// by the name. A missing tag gives false, and a name repeated in nodeArr makes
        /// Hashtable.Add throw, which also gives false.
        /// </summary>
        public static bool ParseXmlValues(string xmlUrl, List<string> nodeArr, ref Hashtable valueTable, ref CookieContainer cc)
        {
            if (xmlUrl == null || nodeArr == null || nodeArr.Count == 0)
                return false;

            try
            {
                string result = HTTPOperations.Instance.RequestSource(xmlUrl, null, null, ref cc);
                // XmlDocument.Load rejects whitespace before an XML declaration, so leading spaces
                // and tabs are cut; line breaks are left in place.
                result = result.TrimStart(' ', '\t');
                StringReader stream = new StringReader(result);
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;

                xml.Load(stream);
                
                for (int i = 0; i < nodeArr.Count; i++)
                {
                    XmlNodeList mainNode = xml.GetElementsByTagName(nodeArr[i]);

                    if (mainNode.Count == 0)
                        return false;

                    // A table passed in is not cleared: its entries stay, a key already present
                    // makes Add throw so the call returns false, and the count check below fails
                    // unless the table started empty.
                    if (valueTable == null)
                        valueTable = new Hashtable();

                    valueTable.Add(nodeArr[i], mainNode[0].InnerText);
                }
            }
            catch
            {
                return false;
            }

            if (valueTable == null)
                return false;

            if (valueTable.Count == 0)
                return false;

            if (nodeArr.Count != valueTable.Count)
                return false;

            return true;
        }

        /// <summary>
        /// nodeNumList[i] picks the zero-based occurrence of nodeArr[i], so an entry of 2 needs at
        /// least three elements with that tag; fewer gives false. nodeNumList must have an entry
        /// for every name, otherwise the index throws and the call returns false. Unlike the
        /// overload above, this one does not trim leading whitespace.
        /// </summary>
        public static bool ParseXmlValues(string xmlUrl, List<string> nodeArr, List<int> nodeNumList, ref Hashtable valueTable, ref CookieContainer cc)
        {
            if (xmlUrl == null || nodeArr == null || nodeArr.Count == 0)
                return false;

            try
            {
                string result = HTTPOperations.Instance.RequestSource(xmlUrl, null, null, ref cc);
                StringReader stream = new StringReader(result);
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;

                xml.Load(stream);

                for (int i = 0; i < nodeArr.Count; i++)
                {
                    XmlNodeList mainNode = xml.GetElementsByTagName(nodeArr[i]);

                    if (mainNode.Count <= nodeNumList[i])
                        return false;

                    if (valueTable == null)
                        valueTable = new Hashtable();

                    valueTable.Add(nodeArr[i], mainNode[nodeNumList[i]].InnerText);
                }
            }
            catch
            {
                return false;
            }

            if (valueTable == null)
                return false;

            if (valueTable.Count == 0)
                return false;

            if (nodeArr.Count != valueTable.Count)
                return false;

            return true;
        }
        #endregion

        #region Работа с ключами
        /// <summary>
        /// Выделить из строки URL ключ начинающийся с выражения startExpr и имеющий длину keyLength
        /// </summary>
        public static bool ParseVideoKey(string videoUrl, string startExpr, int keyLength, ref string key)
        {
            // Takes keyLength characters right after the first startExpr. Example:
            // "watch?v=abc123&t=1" with "v=" and 6 gives "abc123". True is also returned when
            // startExpr never occurs, and key is then left unchanged. A key that runs past the end
            // makes Substring throw, which gives false.
            if (videoUrl == null || startExpr == null)
                return false;

            try
            {
                for (int i = 0; i < videoUrl.Length; i++)
                {
                    if (i + startExpr.Length < videoUrl.Length)
                    {
                        if (videoUrl.Substring(i, startExpr.Length).Equals(startExpr))
                        {
                            key = videoUrl.Substring(i + startExpr.Length, keyLength);
                            break;
                        }
                    }              
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Выделить из строки URL ключ начинающийся с выражения startExpr и заканчивающегося выражением finalExpr
        /// </summary>
        public static bool ParseVideoKey(string videoUrl, string startExpr, string finalExpr, ref string key)
        {
            // Returns the text between the first startExpr and the next finalExpr, or everything
            // after startExpr when finalExpr is null. Example: "id=42;x" with "id=" and ";" gives
            // "42". If startExpr or a following finalExpr is not found, the result is false and
            // key is set to null.
            if (videoUrl == null || startExpr == null)
                return false;

            try
            {
                for (int i = 0; i < videoUrl.Length; i++)
                {
                    if (i + startExpr.Length >= videoUrl.Length)
                    {
                        key = null;
                        return false;
                    }

                    if (videoUrl.Substring(i, startExpr.Length).Equals(startExpr))
                    {
                        if (finalExpr == null)  //если условия конца не задано
                        {
                            key = videoUrl.Substring(i + startExpr.Length);  //вычленяем всё до конца
                            return true;
                        }

                        for (int j = i + startExpr.Length; j < videoUrl.Length; j++)
                        {
                            if (j + finalExpr.Length >= videoUrl.Length)  //не достаточная длина видео-URLа для finalExpr
                            {
                                key = null;
                                return false;
                            }

                            if (videoUrl.Substring(j, finalExpr.Length).Equals(finalExpr))   //если встретили выражение конца
                            {
                                key = videoUrl.Substring(i + startExpr.Length, j - i - startExpr.Length);     //этот элемент видео-URLа

                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion

        #region Работа с последовательностями байтов

        /// <summary>
        /// Получить из файла на сервере массив последовательность байтов
        /// </summary>
        public static bool GetByteSequenceFromFile(string filePath, int startPos, int finalPos, ref byte[] byteSeq)
        {
            // Reads finalPos - startPos bytes beginning at startPos, so the byte at finalPos is
            // excluded. Both positions must lie below the file length: in a 100-byte file, 0 and
            // 99 give 99 bytes, while 0 and 100 give false. A negative startPos makes Seek throw,
            // which returns false with byteSeq null.
            if (filePath == null || filePath.Length <= 0)
                return false;

            if (startPos >= finalPos)   //если стартовый больше или равен финальному
                return false;
            
            try
            {
                byteSeq = null;
                FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                long length = fileStream.Length;

                if (startPos >= length || finalPos >= length)     //если дана позиция больше длины файла
                {
                    fileStream.Close();
                    return false;
                }

                fileStream.Seek(startPos, SeekOrigin.Begin);   //устанавливаем позицию
                byteSeq = new byte[finalPos - startPos];
                fileStream.Read(byteSeq, 0, finalPos - startPos);    //передача в массив [startLen, finalLen] элементов
                fileStream.Close();

                if (byteSeq == null || byteSeq.Length <= 0)
                    return false;

                return true;
            }
            catch
            {
                byteSeq = null;
                return false;
            }
        }

        /// <summary>
        /// Получить из файла на сервере массив последовательность байтов
        /// </summary>
        public static bool GetByteSequenceFromHttp(string fileUrl, int startPos, int finalPos, ref byte[] byteSeq, ref CookieContainer cc)
        {
            // Requests the range and reads up to finalPos - startPos bytes of the reply. ReadBytes
            // returns fewer bytes at the end of the stream, and an empty result gives false.
            // Nothing here catches exceptions, so errors from the request or the read reach the
            // caller.
            if (startPos >= finalPos)   //если стартовый больше или равен финальному
                return false;

            //первый захват данных
            HttpWebRequest request = HttpGen.Instance().CreateRequest(fileUrl, cc);

            // AddRange(10, 20), for example, sends the header "Range: bytes=10-20".
            request.AddRange(startPos, finalPos);    //установить диапазон байтов

            // DefaultCredentials supplies the current process's credentials if the server asks for
            // integrated authentication.
            request.Credentials = CredentialCache.DefaultCredentials;
            request.Timeout = 99999000;

            using HttpWebResponse response = HttpGen.Instance().GetResponse(request);
            Stream stream = response.GetResponseStream();
            using BinaryReader binReader = new BinaryReader(stream);

            byteSeq = binReader.ReadBytes(finalPos - startPos); //чтение последовательности байтов

            response.Close();
            binReader.Close();

            if (byteSeq == null || byteSeq.Length <= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Получение размера файла (в байтах)
        /// </summary>
        public static bool GetFileLengthFromHttp(string fileUrl, ref long length, ref CookieContainer cc)
        {
            // Takes the length from the reply's Content-Length without reading the body.
            // HttpWebResponse reports -1 when that header is missing, which gives false here, as
            // does a zero length.
            if (fileUrl == null || fileUrl.Length <= 0)
                return false;

            try
            {
                HttpWebRequest request = HttpGen.Instance().CreateRequest(fileUrl, cc);

                request.Credentials = CredentialCache.DefaultCredentials;
                request.Timeout = 99999000;

                HttpWebResponse response = HttpGen.Instance().GetResponse(request);
                length = response.ContentLength;

                response.Close();

                if (length <= 0)
                    return false;

                return true;
            }
            catch
            {
                length = 0;
                return false;
            }
        }
        #endregion

        #region Time Duration

        /// <summary>
        /// Tries h:m:s first, then m:s padded with "00:", then a plain number of seconds. Examples:
        /// "Time 1:02:03" gives 3723, "17:39" gives 1059, and "95" gives 95 without going through
        /// TimeSpan. A part outside TimeSpan's ranges, as when "75:00" becomes "00:75:00", fails
        /// TryParse and gives 0, as does text with no digits.
        /// </summary>
        public static long TotalSeconds(string durString)
        {
            long retVal = 0;

            Regex regex = new Regex(@"(\d+:\d+:\d+)");
            Match m = regex.Match(durString);

            if (m.Success)
                durString = m.Groups[1].ToString();
            else
            {
                regex = new Regex(@"(\d+:\d+)");
                m = regex.Match(durString);

                if (m.Success) 
                    durString = "00:" + m.Groups[1];
                else
                {
                    if (!long.TryParse(durString, out retVal)) 
                        retVal = 0;
                }
            }

            if (retVal == 0)
            {
                TimeSpan timespan;

                if (TimeSpan.TryParse(durString, out timespan)) 
                    retVal = (long)timespan.TotalSeconds;
                else
                    retVal = 0;
            }

            return retVal;
        }

        /// <summary>
        /// 17 min 39 sec --> 1059
        /// </summary>
        public static bool ParseSec(ref string dur)
        {
            // Worked example: in "17 min 39 sec", " min" starts at index 2, so "17" gives 1020,
            // and the text between " min " and " sec" gives 39, for a total of 1059 written back
            // into dur as "1059". Without "min", a two-word "N sec" puts N into dur unchecked and
            // returns true. Minutes alone, as in "5 min", give "300". A zero total or any other
            // shape gives false, and a non-numeric part makes Convert throw uncaught.
            long value = 0;

            if (dur.Contains("min"))
            {
                for (int i = 0; i < dur.Length; i++)
                {
                    if (i + " min".Length <= dur.Length)
                    {
                        if (dur.Substring(i, " min".Length).Equals(" min"))
                        {
                            value += System.Convert.ToInt64(dur.Substring(0, i)) * 60;

                            for (int j = i + " min".Length; j < dur.Length; j++)
                            {
                                if (j + " sec".Length <= dur.Length)
                                {
                                    if (dur.Substring(j, " sec".Length).Equals(" sec"))
                                    {
                                        value += System.Convert.ToInt64(dur.Substring(i + " min".Length + 1, j - i - " min".Length - 1));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //10 sec
                string[] strArr = dur.Split(' ');
                if (strArr.Length == 2)
                {
                    if (strArr[1].Equals("sec"))
                    {
                        dur = strArr[0];
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            
            if (value == 0)
                return false;

            dur = System.Convert.ToString(value);
            return true;
        }


        #endregion

        #region Total Length

        /// <summary>
        /// 49.68 Mb  49.68 kb
        /// </summary>
        public static double TotalBytes(string p)
        {
            // Binary units: "49,68 Mb" and "49.68 Mb" give 49.68 × 1048576 = 52093255.68. Only
            // "Mb", "Kb" and "kb" scale the first number; anything else is returned unscaled, and
            // text with no number gives 0.
            double value = 0;

            Regex regex = new Regex(@"(\d+[,.]{0,1}\d*)");
            Match m = regex.Match(p);

            if (m.Success)
            {
                string num = m.Groups[1].ToString().Replace(",", ".");
                // InvariantCulture makes the point the decimal separator whatever the machine's
                // culture, which is why a comma is replaced with a point first.
                value = double.Parse(num, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (p.Contains("Mb"))
            {
                value = ((value * 1024) * 1024);
            }
            else if (p.Contains("Kb") || p.Contains("kb"))
            {
                value = value * 1024;
            }

            return value;
        }

        #endregion

        /// <summary>
        /// Encodes text with fromEncoding, converts those bytes to toEncoding, then decodes the
        /// converted bytes with fromEncoding again, so the result shows toEncoding's bytes read as
        /// fromEncoding text. Example: from Latin-1 to UTF-8, "é" becomes byte E9, then C3 A9, then
        /// the two characters "Ã©". Characters that fromEncoding cannot encode are replaced before
        /// the conversion.
        /// </summary>
        public static string ReEncode(System.Text.Encoding fromEncoding, System.Text.Encoding toEncoding, string text)
        {
            Byte[] fromBytes = fromEncoding.GetBytes(text);
            Byte[] toBytes = System.Text.Encoding.Convert(fromEncoding, toEncoding, fromBytes);

            return fromEncoding.GetString(toBytes);
        }


        #region url escape string
        //Return ASCII Hex Escaped URL encoded string
        public static string EscapeByteArray(byte[] password1251)
        {
            // Turns every byte into a %XX escape with uppercase hex through Uri.HexEscape, letters
            // and digits included: bytes 0xC0 and 0x41 give "%C0%41". An empty array leaves the
            // result null rather than an empty string.
            string password = null;

            for (int i = 0; i < password1251.Length; i++)
            {
                password += Uri.HexEscape((char)password1251[i]);
            }

            return password;
        }

        #endregion
    }  
}
