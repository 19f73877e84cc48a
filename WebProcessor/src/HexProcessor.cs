using System;
using System.Collections.Generic;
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
                // UnescapeDataString decodes %XX as UTF-8 but leaves '+' alone, so '+' becomes a
                // space first and an escaped "%2B" stays a plus.
                str = hexCode.Replace('+', ' ');
                str = System.Uri.UnescapeDataString(str);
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
                // Each prefix, of any length, is followed by two hex digits. Bytes of consecutive
                // escapes are decoded together as UTF-8, so "%D0%AF" gives one character: with
                // "%", "a%41b" gives "aAb". A null prefix throws and returns false.
                asciiStr = "";
                List<byte> escaped = new List<byte>();

                for (int i = 0; i < hexCode.Length; i++)
                {
                    if (i + prefix.Length <= hexCode.Length && hexCode.Substring(i, prefix.Length).Equals(prefix))    //если обнаружен префикс в строке
                    {
                        string substr = hexCode.Substring(i + prefix.Length, 2);

                        byte[] buf = null;
                        if (!HexProcessor.fromHexToByteArray(substr, ref buf))    //фиксированно 2 значения
                        {
                            return false;
                        }

                        escaped.AddRange(buf);   //байты подряд идущих hex-кодов переводятся вместе
                        i += prefix.Length + 1;
                    }
                    else
                    {
                        asciiStr = asciiStr + System.Text.Encoding.UTF8.GetString(escaped.ToArray());
                        escaped.Clear();
                        asciiStr = asciiStr + hexCode.Substring(i, 1);      //если нет префикса, то следует просто добавить символ в строку
                    }
                }

                asciiStr = asciiStr + System.Text.Encoding.UTF8.GetString(escaped.ToArray());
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
                asciiStr = hexCode.Replace('+', ' ');
                asciiStr = System.Uri.UnescapeDataString(asciiStr);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
