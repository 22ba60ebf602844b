/*
 * Decodes one numeric field out of a hex-encoded extra-info string, choosing the field by an
 * integer type code, and returns it as text. The extension method first looks up the code's layout
 * in a table built by GetTipoInfoAggiuntivaConfigurazione, where each element is a byte offset and
 * a byte length. Its switch then picks which element to read, and whether to return it whole or
 * divided by ten. Both converters reverse the string so that offsets count bytes from its right
 * end, take two hex digits per byte and parse them through HexToInt. Nothing is cached or shared
 * between calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace SharedLayer.Marcatori.Extensions
{
    public static class ExtraInfoDataHelper
    {
        /// <summary>
        /// Returns string.Empty for codes without a conversion branch, and otherwise the decoded
        /// element as a decimal-digit string. Exceptions from the converters propagate uncaught,
        /// for example on null, too short or non-hex input.
        /// </summary>
        public static string GetExtraInfoDataValue(this int tipo_info_aggiuntiva, string info_aggiuntiva)
        {
            int tipoInfoAggiuntiva = tipo_info_aggiuntiva;
            // The lookup returns null for codes missing from the table, such as 8 or 45. Each case
            // below that reads the layout has a table entry, so a null only reaches branches that
            // return string.Empty.
            TipoInfoAggiuntivaConfigurazione tipoInfoAggiuntivaConfigurazione = GetTipoInfoAggiuntivaConfigurazione(tipoInfoAggiuntiva);

            switch (tipoInfoAggiuntiva)
            {
                // Example: "0000001E" with offset 1 and length 4 covers all eight hex digits,
                // parses to 30 and returns "30".
                case 1: 
                    {
                        return ConvertInfoAggInt(
                            info_aggiuntiva,
                            tipoInfoAggiuntivaConfigurazione.Offset1,
                            tipoInfoAggiuntivaConfigurazione.Len1
                        ) ?? "";
                    };
                // Reads the same element as case 1 but divides it by ten: "000000E7" parses to
                // 231, becomes 23.1 and returns "23" because the converter casts to int.
                case 2:
                    {
                        return ConvertInfoAggDecimal(
                            info_aggiuntiva,
                            tipoInfoAggiuntivaConfigurazione.Offset1,
                            tipoInfoAggiuntivaConfigurazione.Len1
                        ) ?? "";
                    };
                case 3:
                    {
                        return ConvertInfoAggInt(
                            info_aggiuntiva,
                            tipoInfoAggiuntivaConfigurazione.Offset1,
                            tipoInfoAggiuntivaConfigurazione.Len1
                        ) ?? "";
                    };
                case 4:
                    {
                        return ConvertInfoAggDecimal(
                            info_aggiuntiva,
                            tipoInfoAggiuntivaConfigurazione.Offset1,
                            tipoInfoAggiuntivaConfigurazione.Len1
                        ) ?? "";
                    }
                case 5:
                    {
                        return ConvertInfoAggDecimal(
                            info_aggiuntiva,
                            tipoInfoAggiuntivaConfigurazione.Offset1,
                            tipoInfoAggiuntivaConfigurazione.Len1
                        ) ?? "";
                    }
                // Codes 6, 7, 20, 21, 22, 25, 26, 27, 31, 32, 36, 39, 40, 45 and 66 decode nothing
                // and return an empty string, even where the table gives them a layout.
                case 6:
                    {
                        return string.Empty;
                    }
                case 7:
                    {
                        return string.Empty;
                    }
                case 20:
                    {
                        return string.Empty;
                    }
                case 21:
                    {
                        return string.Empty;
                    }
                case 22:
                    {
                        return string.Empty;
                    }
                // Layout 23 has the elements (1,2) and (3,2), and only the first, the two
                // rightmost bytes, is read. Example: "00150064" takes "0064" = 100 and returns
                // "10".
                case 23:
                    {
                        return ConvertInfoAggDecimal(
                           info_aggiuntiva,
                           tipoInfoAggiuntivaConfigurazione.Offset1,
                           tipoInfoAggiuntivaConfigurazione.Len1
                       ) ?? "";
                    }
                // Integer reading of the same two-byte element as case 23: "00150064" returns
                // "100".
                case 24:
                    {
                        return ConvertInfoAggInt(
                           info_aggiuntiva,
                           tipoInfoAggiuntivaConfigurazione.Offset1,
                           tipoInfoAggiuntivaConfigurazione.Len1
                       ) ?? "";
                    }
                case 25:
                    {
                        return string.Empty;
                    }
                case 26:
                    {
                        return string.Empty;
                    }
                case 27:
                    {
                        return string.Empty;
                    }
                // Layout 28 is (1,2),(3,1),(4,1), so Offset1/Len1 reads the two rightmost bytes.
                // Code 70 has the same layout but is read at its third element.
                case 28:
                    {
                        return ConvertInfoAggDecimal(
                          info_aggiuntiva,
                          tipoInfoAggiuntivaConfigurazione.Offset1 ,
                          tipoInfoAggiuntivaConfigurazione.Len1 
                      ) ?? "";
                    }
                case 29:
                    {
                        return ConvertInfoAggDecimal(
                         info_aggiuntiva,
                         tipoInfoAggiuntivaConfigurazione.Offset1 ,
                         tipoInfoAggiuntivaConfigurazione.Len1 
                     ) ?? "";
                    }
                // Reads the fourth element. Offset4 4 and Len4 1 give start 6 and two digits in
                // the reversed string, which is the leftmost byte of an eight-digit value.
                // Example: "0A010203" reads "0A" = 10 and returns "1". The table entries for codes
                // 30, 34 and 37 all define a fourth element, so the ?? 0 fallback is not reached
                // for them.
                case 30:
                    {
                        return ConvertInfoAggDecimal(
                         info_aggiuntiva,
                         tipoInfoAggiuntivaConfigurazione.Offset4 ?? 0,
                         tipoInfoAggiuntivaConfigurazione.Len4 ?? 0
                     ) ?? "";
                    }
                case 31:
                    {
                        return string.Empty;
                    }
                case 32:
                    {
                        return string.Empty;
                    }
                case 33:
                    {
                        return ConvertInfoAggDecimal(
                       info_aggiuntiva,
                       tipoInfoAggiuntivaConfigurazione.Offset1,
                       tipoInfoAggiuntivaConfigurazione.Len1
                   ) ?? "";
                    }
                case 34:
                    {
                        return ConvertInfoAggDecimal(
                       info_aggiuntiva,
                       tipoInfoAggiuntivaConfigurazione.Offset4 ?? 0,
                       tipoInfoAggiuntivaConfigurazione.Len4 ?? 0
                   ) ?? "";
                    }
                // Reads the third element: Offset3 3 and Len3 2 mean start 4 and four digits
                // reversed, which are the two leftmost bytes. Example: "00150064" reads "0015" =
                // 21 and returns "2".
                case 35:
                    {
                        return ConvertInfoAggDecimal(
                      info_aggiuntiva,
                      tipoInfoAggiuntivaConfigurazione.Offset3 ?? 0,
                      tipoInfoAggiuntivaConfigurazione.Len3 ?? 0
                  ) ?? "";
                    }
                case 36:
                    {
                        return string.Empty;
                    }
                // Integer reading of the leftmost byte, as in case 30: "0A010203" returns "10".
                case 37:
                    {
                        return ConvertInfoAggInt(
                    info_aggiuntiva,
                    tipoInfoAggiuntivaConfigurazione.Offset4 ?? 0,
                    tipoInfoAggiuntivaConfigurazione.Len4 ?? 0
                ) ?? "";
                    }
                // Integer reading of the two leftmost bytes, as in case 35: "00150064" returns
                // "21".
                case 38:
                    {
                        return ConvertInfoAggInt(
                  info_aggiuntiva,
                  tipoInfoAggiuntivaConfigurazione.Offset3 ?? 0,
                  tipoInfoAggiuntivaConfigurazione.Len3 ?? 0
              ) ?? "";
                    }
                case 39:
                    {
                        return string.Empty;
                    }
                case 40:
                    {
                        return string.Empty;
                    }
                case 45:
                    {
                        return string.Empty;
                    }
                case 66:
                    {
                        return string.Empty;
                    }
                // Layout 70 places its third element at offset 4 with length 1. This case
                // therefore reads the leftmost byte divided by ten, while case 28 reads the two
                // rightmost bytes of the same layout.
                case 70:
                    {
                        return ConvertInfoAggDecimal(
                        info_aggiuntiva,
                        tipoInfoAggiuntivaConfigurazione.Offset3 ?? 0,
                        tipoInfoAggiuntivaConfigurazione.Len3 ?? 0
                    ) ?? "";
                    }
                // Any code without its own case lands here, including 55, which does have a table
                // entry.
                default:
                    {
                        return string.Empty;
                    }
            }

        }

        /// <summary>
        /// Extracts length bytes starting offset bytes from the right end (1-based), parses them as
        /// hex and returns the value divided by ten as an integer string. A null info_agg throws,
        /// as do a string too short for the offset and length, or non-hex digits.
        /// </summary>
        static string ConvertInfoAggDecimal(string info_agg, int offset, int length)
        {
            decimal result = -1;

            // Reversing the characters lets Substring count from the right end, so offset 1 means
            // the least significant byte whatever the string's total length.
            string revInfoAgg = new string(info_agg.Reverse().ToArray());

            // Each byte is two hex digits and offsets are 1-based: offset 1 gives start 0, offset
            // 3 gives 4, and offset 4 gives 6.
            int pos = (offset * 2) - 1 - 1;

            int len = length * 2;

            // The slice is reversed again to restore digit order before parsing. After the
            // division by ten, the (int) cast drops the fraction, so 231 yields "23".
            result = HexToInt(new string(revInfoAgg.Substring(pos, len).Reverse().ToArray())) / 10m;

            return string.Format("{0}", (int)result);
        }
        /// <summary>
        /// Same extraction as ConvertInfoAggDecimal without the division by ten: with offset 1 and
        /// length 2, "00150064" yields "100".
        /// </summary>
        static string ConvertInfoAggInt(string info_agg, int offset, int length)
        {
            decimal result = -1;

            string revInfoAgg = new string(info_agg.Reverse().ToArray());

            int pos = (offset * 2) - 1 - 1;

            int len = length * 2;

            result = HexToInt(new string(revInfoAgg.Substring(pos, len).Reverse().ToArray()));

            return string.Format("{0}", (int)result);
        }

        static int HexToInt(string hexValue)
        {
            // Parses base 16 into a 32-bit int. Eight digits with the high bit set, such as
            // "FFFFFFFF", come back negative, and non-hex characters throw FormatException.
            return Convert.ToInt32(hexValue, 16);
        }

        /// <summary>
        /// Builds the whole layout table on each call and returns the first entry whose Codice
        /// matches, or null when none does. Arguments follow the constructor order: code,
        /// description, total bytes, element count, then one offset/length pair per element. For
        /// example, code 28 is four bytes with the elements (1,2), (3,1) and (4,1).
        /// </summary>
        static TipoInfoAggiuntivaConfigurazione GetTipoInfoAggiuntivaConfigurazione(int tipo_info_aggiuntiva)
        {
            return new List<TipoInfoAggiuntivaConfigurazione>()
            {
                new TipoInfoAggiuntivaConfigurazione(1, "Handicap Intero",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(2, "Handicap Decimale",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(3, "Soglia intera",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(4, "Soglia decimale",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(5, "Codice lista esiti dinamiche (1 valore)",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(6, "Concorre alla descrizione della scommessa (2 valori interi)",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(7, "Concorre alla descrizione della scommessa (3 valori interi)",4,3,1,1,2,1,3,2),
				new TipoInfoAggiuntivaConfigurazione(20, "Fasi di un avvenimento (3 valori)",4,3,1,1,2,1,3,1),
				new TipoInfoAggiuntivaConfigurazione(21, "Fasi di un avvenimento rappresentate in minuti",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(22, "Intero progressivo",4,1,1,4),
				new TipoInfoAggiuntivaConfigurazione(23, "Fase di un avvenimento e un valore decimale",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(24, "Fase di un avvenimento e un valore intero",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(25, "Doppia soglia intera",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(26, "Doppia soglia decimale",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(27, "Fasi di un avvenimento (2 valori)",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(28, "Due fasi di un avvenimento e un valore decimale",4,3,1,2,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(29, "Due valori interi e un valore decimale",4,3,1,1,2,2,4,1),
				new TipoInfoAggiuntivaConfigurazione(30, "Tre valori interi e uno decimale",4,4,1,1,2,1,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(31, "Fasi di un avvenimento (3 valori interi)",4,3,1,1,2,1,3,2),
				new TipoInfoAggiuntivaConfigurazione(32, "Fasi di un avvenimento rappresentate in minuti / secondi",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(33, "Un valore intero e un valore decimale",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(34, "Concorre alla descrizione della scommessa (3 valori interi) e valore decimale",4,4,1,1,2,1,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(35, "Concorre alla descrizione della scommessa (2 valori interi) e valore decimale",4,3,1,1,2,1,3,2),
				new TipoInfoAggiuntivaConfigurazione(36, "Due fasi di un avvenimento e un valore intero",4,3,1,2,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(37, "Concorre alla descrizione della scommessa (3 valori interi) e valore intero",4,4,1,1,2,1,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(38, "Concorre alla descrizione della scommessa (2 valori interi) e valore intero",4,3,1,1,2,1,3,2),
				new TipoInfoAggiuntivaConfigurazione(39, "Handicap intero/decimale",4,2,1,2,3,2),
				new TipoInfoAggiuntivaConfigurazione(40, "Fasi di un avvenimento(4 valori interi)",4,4,1,1,2,1,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(55, "Tre valori interi",4,3,1,1,2,1,3,2),
				new TipoInfoAggiuntivaConfigurazione(66, "Fase di un avvenimento e tre valori interi",4,4,1,1,2,1,3,1,4,1),
				new TipoInfoAggiuntivaConfigurazione(70, "Due fasi di un avvenimento e un valore decimale",4,3,1,2,3,1,4,1)
            }.FirstOrDefault(x => x.Codice == tipo_info_aggiuntiva);
        }

        /// <summary>
        /// Holds one layout per type code: ByteLen is the total size in bytes and NumElementi the
        /// element count. Each element is an offset/length pair in bytes, which the converters
        /// count from the right of the hex string.
        /// </summary>
        class TipoInfoAggiuntivaConfigurazione
        {
            public int Codice { get; set; }
            public string Descrizione { get; set; }
            public int ByteLen { get; set; }
            public int NumElementi { get; set; }
            public int Offset1 { get; set; }
            public int Len1 { get; set; }
            /// <summary>
            /// Pairs 2 to 4 are nullable and stay null when a layout has fewer elements. The switch
            /// reads Offset3/Len3 and Offset4/Len4 with a ?? 0 fallback.
            /// </summary>
            public int? Offset2 { get; set; }
            public int? Len2 { get; set; }
            public int? Offset3 { get; set; }
            public int? Len3 { get; set; }
            public int? Offset4 { get; set; }
            public int? Len4 { get; set; }

            public TipoInfoAggiuntivaConfigurazione(
                int codice,
                string descrizione,
                int byteLen,
                int numElementi,
                int offset1,
                int len1,
                int? offset2 = null,
                int? len2 = null,
                int? offset3 = null,
                int? len3 = null,
                int? offset4 = null,
                int? len4 = null
            )
            {
                this.Codice = codice;
                this.Descrizione = descrizione;
                this.ByteLen = byteLen;
                this.NumElementi = numElementi;
                this.Offset1 = offset1;
                this.Len1 = len1;
                this.Offset2 = offset2;
                this.Len2 = len2;
                this.Offset3 = offset3;
                this.Len3 = len3;
                this.Offset4 = offset4;
                this.Len4 = len4;
            }
        }
    }
}
