// Stands in for the GeoNames search service (api.geonames.org/search): it answers GET /search?q=... with the
// places of its own small list whose names contain q, ignoring case, in the XML that GeoSearch reads.
// Reached as the HTTP proxy: http_proxy=http://127.0.0.1:8095 with --urls http://127.0.0.1:8095.
namespace GeoNames
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    public static class Program
    {
        private static readonly string[] Fields = { "geonameId", "name", "lat", "lng", "countryCode", "countryName", "fcl", "fcode" };

        private static readonly string[][] Places = new[]
        {
            "2643743|London|51.50853|-0.12574|GB|United Kingdom|P|PPLC",
            "6058560|London|42.98339|-81.23304|CA|Canada|P|PPL",
            "4839416|New London|41.35565|-72.09952|US|United States|P|PPL",
            "2988507|Paris|48.85341|2.3488|FR|France|P|PPLC",
            "4717560|Paris|33.66094|-95.55551|US|United States|P|PPLA2",
            "2950159|Berlin|52.52437|13.41053|DE|Germany|P|PPLC",
            "3117735|Madrid|40.4165|-3.70256|ES|Spain|P|PPLC",
            "3169070|Rome|41.89193|12.51133|IT|Italy|P|PPLC",
            "524901|Moscow|55.75222|37.61556|RU|Russia|P|PPLC",
            "1850147|Tokyo|35.6895|139.69171|JP|Japan|P|PPLC",
            "360630|Cairo|30.06263|31.24967|EG|Egypt|P|PPLC",
            "2147714|Sydney|-33.86785|151.20732|AU|Australia|P|PPLA",
        }.Select(place => place.Split('|')).ToArray();

        public static WebApplication Build(string[] args)
        {
            WebApplication app = WebApplication.CreateBuilder(args).Build();
            app.MapGet("/search", (string q) =>
            {
                // Matches q only as a substring of the name, ignoring case, and returns every
                // match. The real service also searches fields other than the name, caps rows by
                // maxRows and requires a username parameter, which this stub ignores.
                string[][] found = Places.Where(p => p[1].Contains(q, StringComparison.OrdinalIgnoreCase)).ToArray();
                XElement geonames = new XElement(
                    "geonames",
                    new XElement("totalResultsCount", found.Length),
                    found.Select(p => new XElement(
                        "geoname",
                        new XElement("toponymName", p[1]),
                        Fields.Select((field, i) => new XElement(field, p[i])))));
                return Results.Text(geonames.ToString(), "text/xml");
            });
            return app;
        }

        public static void Main(string[] args)
        {
            Build(args).Run();
        }
    }
}
