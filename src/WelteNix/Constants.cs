/*
 * Regex patterns for <%Include:File%> markers and <%[Set ]Key[:Filter][="Value"]%> placeholders,
 * read through named groups.
 */
namespace WelteNix {
    public static class Constants {
        public const string Pattern_Include = @"(?:<%){1}Include:(?<File>.+)(?:%>){1}";

        public const string Pattern_General = @"(?<Start><%){1}(?<Set>Set[\s])??(?<Key>[\w]*)([:](?<Filter>.*?))??([=](?<Trash>[\""]?)(?<Value>.*?)(?<Trash>[\""]?))??(?<End>%>){1}";
    }
}
