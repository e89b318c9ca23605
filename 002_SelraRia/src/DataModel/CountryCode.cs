namespace SelraRia.DataModel
{
    /// <summary>
    /// A country picked from a list: Title is its name and Extra2 its Id.
    /// </summary>
    public class CountryCode
    {
        public string Title { get; set; }
        public string Extra2 { get; set; }
    }
}
