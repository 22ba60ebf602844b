/*
 * Defines a catalogue of transaction reason codes, each pairing a short code string with a
 * readable name and held as a static readonly instance. ReasonCodeWithCode turns a code string
 * back into an instance by searching listReasonCodes, which builds a fresh list of all 45
 * predefined instances on every access. A known code yields the shared predefined instance, an
 * unrecognised code yields a new instance carrying that code and a null name, and a null code
 * yields null. IGCClient.SetReasonCode and GetReasonCode take and return these objects.
 */
using System.Collections.Generic;

namespace QuabeDor.Form {
    /// <summary>
    /// No equality override is declared, so two instances are equal only by reference unless
    /// callers compare their code fields.
    /// </summary>
    public class GCReasonCode {
        
        /// <summary>
        /// Short identifier such as "1" or "9a"; lookups use C# string equality, which is ordinal
        /// and case-sensitive, so "9A" matches nothing.
        /// </summary>
        public string code;
        /// <summary>
        /// The constructor always assigns this field, so the empty-string initializer is
        /// overwritten; instances built for unknown codes carry null here.
        /// </summary>
        public string name = "";

        /// <summary>
        /// Stores both values as given, without any checks, so either one may be null.
        /// </summary>
        public GCReasonCode(string code, string name) {
            this.code = code;
            this.name = name;
        }
        
        /// <summary>
        /// Maps a code string to a reason code object. For example, "9b" finds
        /// ACCOUNT_CHANGES_NAME_CHANGE and returns that same static instance. "99" finds nothing
        /// and returns new GCReasonCode("99", null), a distinct object on every call, so code that
        /// may receive unknown input should compare codes rather than references.
        /// </summary>
        public static GCReasonCode ReasonCodeWithCode(string code) {

            // Without this early return, a null code would match no entry, because every
            // predefined code is non-null, and the method would build an instance whose code and
            // name are both null.
            if (code == null)
            {
              return null;
            }

            // This read of listReasonCodes builds a new list for each call. Find returns the first
            // match, and since the predefined codes are distinct, at most one entry can match.
            GCReasonCode result = listReasonCodes.Find(item => item.code == code);

            // With no match, the caller's raw code is kept and the name is left null, so a null
            // name marks a code outside the predefined set.
            if (result == null) {
                return new GCReasonCode(code, null);
            }
            else {
                return result;
            }
        }
        
        /// <summary>
        /// Predefined instances follow. Only the code strings take part in ReasonCodeWithCode
        /// matching; the names are text carried alongside and play no part in lookup.
        /// </summary>
        public static readonly GCReasonCode LOGIN = new GCReasonCode("1", "LOGIN");
        public static readonly GCReasonCode PRE_WAGER = new GCReasonCode("2", "PRE WAGER");
        public static readonly GCReasonCode INTERVAL = new GCReasonCode("3", "INTERVAL");
        public static readonly GCReasonCode IP_CHANGE = new GCReasonCode("4", "IP_CHANGE");
        public static readonly GCReasonCode USER_DRIVEN_RETRY = new GCReasonCode("5", "USER DRIVEN RETRY");
        public static readonly GCReasonCode POST_INTERVAL_FOREGROUND = new GCReasonCode("6", "POST INTERVAL FOREGROUND");
        public static readonly GCReasonCode GAME_LAUNCH_SWITCH = new GCReasonCode("7", "GAME LAUNCH SWITCH");
        public static readonly GCReasonCode REGISTRATION = new GCReasonCode("8", "REGISTRATION");
        /// <summary>
        /// Group 9 keeps the same number and adds the suffixes a to r, one per account-change kind,
        /// so each entry is identified by the whole code string rather than a number.
        /// </summary>
        public static readonly GCReasonCode ACCOUNT_CHANGES_NAME_ADD = new GCReasonCode("9a", "ACCOUNT CHANGES NAME ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_NAME_CHANGE = new GCReasonCode("9b", "ACCOUNT CHANGES NAME CHANGE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_NAME_REMOVE = new GCReasonCode("9c", "ACCOUNT CHANGES NAME REMOVE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHONE_ADD = new GCReasonCode("9d", "ACCOUNT CHANGES PHONE ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHONE_CHANGE = new GCReasonCode("9e", "ACCOUNT CHANGES PHONE CHANGE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHONE_REMOVE = new GCReasonCode("9f", "ACCOUNT CHANGES PHONE REMOVE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_EMAIL_ADD = new GCReasonCode("9g", "ACCOUNT CHANGES EMAIL ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_EMAIL_CHANGE = new GCReasonCode("9h", "ACCOUNT CHANGES EMAIL CHANGE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_EMAIL_REMOVE = new GCReasonCode("9i", "ACCOUNT CHANGES EMAIL REMOVE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PASSWORD = new GCReasonCode("9j", "ACCOUNT CHANGES PASSWORD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_SECURITY_ADD = new GCReasonCode("9k", "ACCOUNT CHANGES SECURITY ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_SECURITY_REMOVE = new GCReasonCode("9l", "ACCOUNT CHANGES SECURITY REMOVE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHYSICAL_ADDRESS_ADD = new GCReasonCode("9m", "ACCOUNT CHANGES PHYSICAL ADDRESS ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHYSICAL_ADDRESS_CHANGE = new GCReasonCode("9n", "ACCOUNT CHANGES PHYSICAL ADDRESS CHANGE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_PHYSICAL_ADDRESS_REMOVE = new GCReasonCode("9o", "ACCOUNT CHANGES PHYSICAL ADDRESS REMOVE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_CONTACTS_ADD = new GCReasonCode("9p", "ACCOUNT CHANGES CONTACTS ADD");
        public static readonly GCReasonCode ACCOUNT_CHANGES_CONTACTS_CHANGE = new GCReasonCode("9q", "ACCOUNT CHANGES CONTACTS CHANGE");
        public static readonly GCReasonCode ACCOUNT_CHANGES_CONTACTS_REMOVE = new GCReasonCode("9r", "ACCOUNT CHANGES CONTACTS REMOVE");
        /// <summary>
        /// Group 10 runs from a to f: the funding-method entries come first, then the
        /// withdrawal-method entries.
        /// </summary>
        public static readonly GCReasonCode PAYMENT_INFORMATION_ADD_FUNDING_METHOD = new GCReasonCode("10a", "PAYMENT INFORMATION ADD FUNDING METHOD");
        public static readonly GCReasonCode PAYMENT_INFORMATION_CHANGE_FUNDING_METHOD = new GCReasonCode("10b", "PAYMENT INFORMATION CHANGE FUNDING METHOD");
        public static readonly GCReasonCode PAYMENT_INFORMATION_REMOVE_FUNDING_METHOD = new GCReasonCode("10c", "PAYMENT INFORMATION REMOVE FUNDING METHOD");
        public static readonly GCReasonCode PAYMENT_INFORMATION_ADD_WITHDRAWAL_METHOD = new GCReasonCode("10d", "PAYMENT INFORMATION ADD FUNDING METHOD");
        public static readonly GCReasonCode PAYMENT_INFORMATION_CHANGE_WITHDRAWAL_METHOD = new GCReasonCode("10e", "PAYMENT INFORMATION CHANGE WITHDRAWAL METHOD");
        public static readonly GCReasonCode PAYMENT_INFORMATION_REMOVE_WITHDRAWAL_METHOD = new GCReasonCode("10f", "PAYMENT INFORMATION REMOVE WITHDRAWAL METHOD");
        /// <summary>
        /// Group 11 runs from a to f and covers the transaction kinds.
        /// </summary>
        public static readonly GCReasonCode TRANSACTION_DEPOSIT = new GCReasonCode("11a", "TRANSACTION DEPOSIT");
        public static readonly GCReasonCode TRANSACTION_WITHDRAWAL = new GCReasonCode("11b", "TRANSACTION WITHDRAWAL");
        public static readonly GCReasonCode TRANSACTION_PURCHASE_WAGER = new GCReasonCode("11c", "TRANSACTION PURCHASE WAGER");
        public static readonly GCReasonCode TRANSACTION_TRANSFER_SELL = new GCReasonCode("11d", "TRANSACTION TRANSFER SELL");
        public static readonly GCReasonCode TRANSACTION_TRANSFER_SAME_USER = new GCReasonCode("11e", "TRANSACTION TRANSFER SELL");
        public static readonly GCReasonCode TRANSACTION_TRANSFER_DIFFERENT_USER = new GCReasonCode("11f", "TRANSACTION TRANSFER DIFFERENT USER");
        /// <summary>
        /// Group 12 runs from a to g and covers the navigation entries.
        /// </summary>
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_BALANCE = new GCReasonCode("12a", "TRANSACTION NAVIGATION BALANCE");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_TRANSACTION_HISTORY = new GCReasonCode("12b", "TRANSACTION NAVIGATION TRANSACTION HISTORY");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_TRANSACTION_DETAILS = new GCReasonCode("12c", "TRANSACTION NAVIGATION TRANSACTION DETAILS");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_PROFILE = new GCReasonCode("12d", "TRANSACTION NAVIGATION PROFILE");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_HELP_CENTER = new GCReasonCode("12e", "TRANSACTION NAVIGATION HELP CENTER");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_TERMS_OF_USE = new GCReasonCode("12f", "TRANSACTION NAVIGATION TERMS OF USE");
        public static readonly GCReasonCode TRANSACTION_NAVIGATION_CONTACTS = new GCReasonCode("12g", "TRANSACTION NAVIGATION CONTACTS");

        /// <summary>
        /// This property is expression-bodied, so every read returns a new list of the 45
        /// predefined instances in declaration order. Adding to or removing from a returned list
        /// does not affect later reads or lookups. A new static reason code is found by
        /// ReasonCodeWithCode only if it is also added here.
        /// </summary>
        public static List<GCReasonCode> listReasonCodes => new List<GCReasonCode>() {
            LOGIN,
            PRE_WAGER,
            INTERVAL,
            IP_CHANGE,
            USER_DRIVEN_RETRY,
            POST_INTERVAL_FOREGROUND,
            GAME_LAUNCH_SWITCH,
            REGISTRATION,
            ACCOUNT_CHANGES_NAME_ADD,
            ACCOUNT_CHANGES_NAME_CHANGE,
            ACCOUNT_CHANGES_NAME_REMOVE,
            ACCOUNT_CHANGES_PHONE_ADD,
            ACCOUNT_CHANGES_PHONE_CHANGE,
            ACCOUNT_CHANGES_PHONE_REMOVE,
            ACCOUNT_CHANGES_EMAIL_ADD,
            ACCOUNT_CHANGES_EMAIL_CHANGE,
            ACCOUNT_CHANGES_EMAIL_REMOVE,
            ACCOUNT_CHANGES_PASSWORD,
            ACCOUNT_CHANGES_SECURITY_ADD,
            ACCOUNT_CHANGES_SECURITY_REMOVE,
            ACCOUNT_CHANGES_PHYSICAL_ADDRESS_ADD,
            ACCOUNT_CHANGES_PHYSICAL_ADDRESS_CHANGE,
            ACCOUNT_CHANGES_PHYSICAL_ADDRESS_REMOVE,
            ACCOUNT_CHANGES_CONTACTS_ADD,
            ACCOUNT_CHANGES_CONTACTS_CHANGE,
            ACCOUNT_CHANGES_CONTACTS_REMOVE,
            PAYMENT_INFORMATION_ADD_FUNDING_METHOD,
            PAYMENT_INFORMATION_CHANGE_FUNDING_METHOD,
            PAYMENT_INFORMATION_REMOVE_FUNDING_METHOD,
            PAYMENT_INFORMATION_ADD_WITHDRAWAL_METHOD,
            PAYMENT_INFORMATION_CHANGE_WITHDRAWAL_METHOD,
            PAYMENT_INFORMATION_REMOVE_WITHDRAWAL_METHOD,
            TRANSACTION_DEPOSIT,
            TRANSACTION_WITHDRAWAL,
            TRANSACTION_PURCHASE_WAGER,
            TRANSACTION_TRANSFER_SELL,
            TRANSACTION_TRANSFER_SAME_USER,
            TRANSACTION_TRANSFER_DIFFERENT_USER,
            TRANSACTION_NAVIGATION_BALANCE,
            TRANSACTION_NAVIGATION_TRANSACTION_HISTORY,
            TRANSACTION_NAVIGATION_TRANSACTION_DETAILS,
            TRANSACTION_NAVIGATION_PROFILE,
            TRANSACTION_NAVIGATION_HELP_CENTER,
            TRANSACTION_NAVIGATION_TERMS_OF_USE,
            TRANSACTION_NAVIGATION_CONTACTS
      };
    }
}
