using System;
using System.Text;

namespace WebProcessor
{
    public class HexProcessor
    {
        //Hex ASCII

        public static bool fromUTF8toString(string hexCode, ref string str)
        {
            if (hexCode == null)
                return false;

            try
            {
                // UnescapeDataString decodes %XX as UTF-8 but leaves '+' alone. Because the
                // replace runs afterwards, an escaped "%2B" also ends up as a space.
                str = System.Uri.UnescapeDataString(hexCode);
                str = str.Replace('+', ' ');
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static bool fromHexToByteArray(string hexCode, ref byte[] asciiBuf)
        {
            if (hexCode == null)
                return false;

            //перевод hex'ных значений в ASCII
            try
            {
                // Two hex digits per byte: "4142" gives {0x41, 0x42}. An odd final character is
                // ignored. On a bad digit the method returns false, and asciiBuf still holds the
                // partly filled array.
                asciiBuf = new byte[hexCode.Length / 2];

                for (int i = 0; i < asciiBuf.Length; i++)
                {
                    asciiBuf[i] = Convert.ToByte(hexCode.Substring(i * 2, 2), 16);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool fromHexToAsciiWithPref(string hexCode, string prefix, ref string asciiStr)
        {
            if (hexCode == null)
                return false;

            //перевод hex'ных значений в ASCII
            try
            {
                // Each prefix is followed by two hex digits that are decoded on their own. The i
                // += 2 plus the loop step skips three characters, which matches a one-character
                // prefix: with "%", "a%41b" gives "aAb". A null prefix throws and returns false.
                asciiStr = "";

                for (int i = 0; i < hexCode.Length; i++)
                {
                    if (i + prefix.Length > hexCode.Length)
                        break;

                    if (hexCode.Substring(i, prefix.Length).Equals(prefix))    //если обнаружен префикс в строке
                    {
                        string substr = hexCode.Substring(i + prefix.Length, 2);

                        byte[] buf = null;
                        if (!HexProcessor.fromHexToByteArray(substr, ref buf))    //фиксированно 2 значения
                        {
                            return false;
                        }

                        asciiStr = asciiStr + System.Text.Encoding.UTF8.GetString(buf);   //перевести двухзначный hex-код в ASCII
                        i += 2;
                    }
                    else
                    {
                        asciiStr = asciiStr + hexCode.Substring(i, 1);      //если нет префикса, то следует просто добавить символ в строку
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool fromHexToAscii(string hexCode, ref string asciiStr)
        {
            if (hexCode == null)
                return false;

            //перевод hex'ных значений в ASCII
            try
            {
                asciiStr = System.Uri.UnescapeDataString(hexCode);
                asciiStr = asciiStr.Replace('+', ' ');

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
