/*
 * Search kinds numbered 0 to 0x1B without gaps, grouped by origin: plain searches, server
 * resolutions, client full-text and resolution searches, web searches and sub-queries.
 */
namespace WelteNix {
    public enum SearchType {
        Unknown = 0x00000000,
        SearchContact = 0x00000001,
        SearchNumber = 0x00000002,
        SearchIndividual = 0x00000003,
        SearchPhonebook = 0x00000004,
        SearchCustom = 0x00000005,
        SearchAttributes = 0x00000006,
        SearchAttributesAdvanced = 0x00000007,
        SearchField = 0x00000008,
        /// <summary>
        /// Server resolution kinds run 0x09 to 0x0B; the client kinds follow from 0x0C to 0x14.
        /// </summary>
        ServerNumberResolution = 0x00000009,
        ServerPublicPhonebookResolution = 0x0000000A,
        ServerNoMatchResolution = 0x0000000B,
        ClientFullTextSearch = 0x0000000C,
        ClientFullTextContactSearch = 0x0000000D,
        ClientFullTextNumberSearch = 0x0000000E,
        ClientFullTextIndividualSearch = 0x0000000F,
        ClientFullTextPhonebookSearch = 0x00000010,
        ClientCallIDResolution = 0x00000011,
        ClientNumberResolution = 0x00000012,
        ClientPublicPhonebookResolution = 0x00000013,
        ClientNoMatchResolution = 0x00000014,
        /// <summary>
        /// Web kinds cover 0x15 to 0x18 and sub-query kinds 0x19 to 0x1B.
        /// </summary>
        WebSearchContact = 0x00000015,
        WebSearchNumber = 0x00000016,
        WebSearchIndividual = 0x00000017,
        WebSearchCustom = 0x00000018,
        SubQueryContactSearch = 0x00000019,
        SubQueryNumberSearch = 0x0000001A,
        SubQueryIndividualSearch = 0x0000001B
    };
}
