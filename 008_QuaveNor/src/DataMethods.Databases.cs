namespace QuaveNor
{
    public partial class DataMethods
    {
        // The older data API's SEM and Feed databases (Prilarix.Data.SEM, Prilarix.Data.Feed) under the short
        // names that the DataMethods pieces write: inside namespace QuaveNor these names would otherwise find
        // the namespaces QuaveNor.SEM and QuaveNor.Feed, which other parts declare.
        private class SEM : Prilarix.Data.SEM { }
        private class Feed : Prilarix.Data.Feed { }
        // The bidding database (Prilarix.Data.BidDB) that the hourly keyword reports go to.
        private class BidDB : Prilarix.Data.BidDB { }
    }
}
