/*
 * Derives two token strings from a base chain by swapping one two-character piece of it for an
 * entry of CryptoChains. BuildDynamicToken runs TokenChainP12 through GetDynamicToken once with
 * each of its two inputs and stores the results in TokenChainP12d1 and TokenChainP12d2. Code
 * reading those static fields sees the derived values only after that call. Failures go to
 * App.ManageException.
 */
using SharedLayer.Helpers;
using System;

namespace App.Services
{
    /// <summary>
    /// Manejador de Tokens dinamicos
    /// </summary>
    public class EncryptJWTService
    {
        public static string TokenChainP12 = "jwt-00000000-0000-0000-0000-placeholder0";
        public static string TokenChainP12d1 = "jwt-00000000-0000-0000-0000-placeholder1";
        public static string TokenChainP12d2 = "jwt-00000000-0000-0000-0000-placeholder2";


        /// <summary>
        /// This table has 32 entries. GetDynamicToken indexes it with the parsed number plus 4, so
        /// only parsed values from -4 to 27 fall inside it.
        /// </summary>
        public static string[] CryptoChains = new string[] { "a1", "b1", "c1", "d1", "e1", "a2", "b2", "c2", "d2", "e2", "a3", "b3", "c3", "d3", "e3", "a4", "b4", "c4", "d4", "e4", "a5", "b5", "c5", "d5", "e5", "a6", "b6", "c6", "d6", "e6", "a7", "b7" };

        /// <summary>
        /// Función que asigna el token de sesión en la token pos  12
        /// </summary>
        /// <param name="tokenData1"></param>
        /// <param name="tokenData2"></param>
        public static void BuildDynamicToken(string tokenData1, string tokenData2)
        {
            try
            {
                if (tokenData1 != null && tokenData2 != null)
                {
                    var _TokenP12 = TokenChainP12;
                    var _TokenP12d1 = GetDynamicToken(_TokenP12, tokenData1);
                    // Both results start from the same base chain, not from each other. The fields
                    // change only when both inputs are non-null, and a null result from
                    // GetDynamicToken is stored as it is.
                    var _TokenP12d2 = GetDynamicToken(_TokenP12, tokenData2);

                    TokenChainP12d1 = _TokenP12d1;
                    TokenChainP12d2 = _TokenP12d2;
                }
                return;
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
        }

        /// <summary>
        /// Get A Dynamic Token
        /// </summary>
        /// <param name="tokenChainP12"></param>
        /// <param name="tokenData"></param>
        /// <returns></returns>
        public static string GetDynamicToken(string tokenChainP12, string tokenData)
        {
            try
            {
                if (tokenData != null && tokenChainP12 != null)
                {
                    //Get Token Key
                    string _Value = tokenData.Substring(0, 5)?.Replace("TD-", "");
                    // For example, tokenData "TD-07xyz" gives "TD-07", then "07", index 11 and the
                    // replacement "b3". The two characters of the chain at position 11 are then
                    // changed to "b3" everywhere they occur, because string.Replace replaces every
                    // match. Input shorter than five characters, or an index past the table or the
                    // chain, throws and ends in null.
                    var _Index = ParserHelper.SafeParseInt(_Value, 0) + 4;
                    string _LayeredSHA1 = CryptoChains[_Index];
                    //SubString
                    string _SubString = tokenChainP12.Substring(_Index, 2);
                    //Change 
                    var _TokenChain = tokenChainP12.Replace(_SubString, _LayeredSHA1);
                    //return
                    return _TokenChain;
                }
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
            return null;
        }
    }
}
